/*
 * Stores a license as a SynemexContainer node whose data lives entirely in metadata items and
 * relationship links. Create writes a CreatedDateTime item and a parent link, and GetById treats
 * an id as existing only while some metadata is stored for it. Settings keyed by the enum T load
 * lazily into a CascadingSettingsDictionary, which falls back to parent licenses. Each lookup
 * returns a fresh handle around the id, so the settings cache belongs to that one object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SYNEMEX.Library.Domain;
using SYNEMEX.Library.Domain.Hierarchy;
using System.Xml.Serialization;
using System.Xml;
using System.Xml.Schema;

namespace SYNEMEX.JALNEBEX.Organisations.Domain
{
    public enum CascadingLicenseDetailsEnum { CreatedDateTime };

    public class CascadingLicense<T> : SynemexContainer, IXmlSerializable where T : struct
    {
        public Nullable<Guid> Id { get; set; }

        private CascadingSettingsDictionary<T> _cascadingSettingValues;

        public CascadingSettingsDictionary<T> CascadingSettingValues
        {
            get
            {
                if (_cascadingSettingValues == null)
                {
                    // Settings are stored against the Id, so a license without one can't load
                    // them. This throws unless a dictionary was first assigned through the setter.
                    if (!Id.HasValue)

                        throw new LicenseException("Unpersisted license can't have settings");
                    _cascadingSettingValues = CascadingSettingsDictionary<T>.GetByObject(this);
                }
                return _cascadingSettingValues;
            }

            set
            {
                _cascadingSettingValues = value;
            }
        }

        /// <summary>
        /// The getter asks the container hierarchy on every read. The setter stores nothing on this
        /// object and instead calls AddChild on the new parent.
        /// </summary>
        public CascadingLicense<T> Parent { get { return GetImmediateParent<CascadingLicense<T>>(); } set { value.AddChild(this); } }

        public static CascadingLicense<T> Create()
        {
            return Create(null);
        }


        public static CascadingLicense<T> Create(CascadingLicense<T> parent)
        {
            var result = new CascadingLicense<T>() { Id = Guid.NewGuid() };
            // GetById and GetAll later find the license through this item. Its value is the UTC
            // time formatted by DateTime.ToString under the current culture.
            MetaDataItem.Create<CascadingLicenseDetailsEnum>(result, CascadingLicenseDetailsEnum.CreatedDateTime, DateTime.Now.ToUniversalTime().ToString());
            result.CreateParentLink(parent);
            return result;
        }

        public static CascadingLicense<T> GetById(Guid id)
        {
            var result = new CascadingLicense<T>() { Id = id };
            return (MetaDataItem.GetByObject(result).Count == 0) ? null : result;
        }

        public static List<CascadingLicense<T>> GetByIds(List<Guid> ids)
        {
            return ids.Select(guid => CascadingLicense<T>.GetById(guid)).ToList();
        }

        public static List<CascadingLicense<T>> GetAll()
        {
            var metadataItems = MetaDataItem.GetByKeys<CascadingLicenseDetailsEnum>();
            metadataItems.AddRange(MetaDataItem.GetByKeys<T>());
            // Items for both key enums are pooled, so a license is found whether it holds the
            // creation stamp, settings, or both. Matching on the closed generic type's
            // assembly-qualified name keeps licenses of another T out, and Distinct collapses the
            // several items one license owns into one id.
            var ids = metadataItems.Cast<MetaDataItem>().Where(item => item.ObjectType == typeof(CascadingLicense<T>).AssemblyQualifiedName).Select(item => item.ObjectId).Distinct().ToList();
            return CascadingLicense<T>.GetByIds(ids);
        }

        public static void DeleteAll()
        {
            var metadataItems = MetaDataItem.GetByKeys<CascadingLicenseDetailsEnum>();
            metadataItems.AddRange(MetaDataItem.GetByKeys<T>());
            var ids = metadataItems.Cast<MetaDataItem>().Where(item => item.ObjectType == typeof(CascadingLicense<T>).AssemblyQualifiedName).Select(item => item.ObjectId).Distinct().ToList();
            foreach (var id in ids)
            {
                Delete(id, true);
            }
        }

        /// <summary>
        /// An unknown id returns silently. Otherwise the method removes container items (children
        /// as well when deleteChildren is true), then metadata, then relationship links.
        /// </summary>
        public static void Delete(Guid id, bool deleteChildren)
        {
            var license = CascadingLicense<T>.GetById(id);
            if (license == null)
            {
                return;
            }
            SynemexContainer.DeleteContainerItems(license, deleteChildren);
            MetaDataItem.DeleteAllForObject(license);
            RelationshipLink.DeleteAllForObject(license);
        }

        public void Refresh()
        {
            // Clearing the cache after the base refresh makes the next CascadingSettingValues
            // access reload from storage.
            base.Refresh();
            _cascadingSettingValues = null;
        }

        public override Guid? GetObjectId()
        {
            return Id;
        }

        public override ISynemexIdentifiable GetObjectById(Guid id)
        {
            return CascadingLicense<T>.GetById(id);
        }

        public override List<ISynemexIdentifiable> GetCollectionByIds(List<Guid> ids)
        {
            return CascadingLicense<T>.GetByIds(ids).ConvertAll(item => (ISynemexIdentifiable)item);
        }

        public override void Delete(bool deleteChildren)
        {
            if (!Id.HasValue)
            {
                throw new LicenseException("Cannot delete an unpersited license");
            }
            CascadingLicense<T>.Delete(Id.Value, deleteChildren);
        }

        #region Xml Serializable Stuff

        public void WriteXml(XmlWriter writer)
        {
            writer.WriteStartElement("license");
            // Writes a license element with an Id attribute around a settings element, which holds
            // one key element per setting with name and value attributes. Only locally stored
            // settings appear, because enumeration goes through the base Dictionary and skips
            // inherited ones. "anonymous" is reachable only when settings were assigned without an
            // Id.
            writer.WriteAttributeString("Id", Id.HasValue ? Id.ToString() : "anonymous");
            writer.WriteStartElement("settings");
            foreach (var setting in CascadingSettingValues)
            {
                writer.WriteStartElement("key");
                writer.WriteAttributeString("name", setting.Key.ToString());
                writer.WriteAttributeString("value", setting.Value);
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
            writer.WriteEndElement();
        }

        public void ReadXml(XmlReader reader)
        {
            return;
        }

        public XmlSchema GetSchema()
        {
            return null;
        }

        #endregion Xml Serializable Stuff
    }
}
