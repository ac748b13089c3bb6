using System;
using System.Linq.Expressions;
using AutoMapper;
using DAOModels = SYNEMEX.Database.DAO.Models.Organisations;
using DomainModels = SYNEMEX.JALNEBEX.Organisations.Domain;

namespace SYNEMEX.JALNEBEX.Organisations.DAO.SYNEMEXDatabase
{
	/// <summary>
	/// Both directions of each mapping are set up here so records and business objects can be
	/// converted either way with the same rules.
	/// </summary>
	public static class AutoMapperConfig
	{
		public static void RegisterMappings()
		{
			// Parent, child, root and type links are not copied, so a mapped business object has
			// no related organisations and they must be loaded separately. The database deletion
			// date becomes Terminated.
			Mapper.CreateMap<DAOModels.Organisation, DomainModels.Organisation>()
				.IgnoreAllPropertiesWithAnInaccessibleSetter()
                .IgnoreAllSourcePropertiesWithAnInaccessibleSetter()
				.ForSourceMember(x => x.Children, y => y.Ignore())
				.ForSourceMember(x => x.Parent, y => y.Ignore())
				.ForSourceMember(x => x.Root, y => y.Ignore())
				.ForSourceMember(x => x.Type, y => y.Ignore())
				.ForMember(x => x.Children, y => y.Ignore())
				.ForMember(x => x.Parent, y => y.Ignore())
				.ForMember(dest=>dest.Terminated, opt => opt.MapFrom(src=>src.DeletedOn));


			// Terminated is written back as DeletedOn. Root and type links on the record are left
			// untouched and must be set by the caller.
			Mapper.CreateMap<DomainModels.Organisation, DAOModels.Organisation>()
				.IgnoreAllPropertiesWithAnInaccessibleSetter()
                .IgnoreAllSourcePropertiesWithAnInaccessibleSetter()
				.ForSourceMember(x => x.Children, y => y.Ignore())
				.ForSourceMember(x => x.Parent, y => y.Ignore())
				.ForMember(x => x.Root, y => y.Ignore())
				.ForMember(x => x.Children, y => y.Ignore())
				.ForMember(x => x.Parent, y => y.Ignore())
				.ForMember(x => x.Type, y => y.Ignore())
				.ForMember(dest=>dest.DeletedOn, opt => opt.MapFrom(src=>src.Terminated));

			Mapper.CreateMap<DAOModels.Agreement, DomainModels.Agreement>()
				.IgnoreAllPropertiesWithAnInaccessibleSetter()
                .IgnoreAllSourcePropertiesWithAnInaccessibleSetter();

			Mapper.CreateMap<DomainModels.Agreement, DAOModels.Agreement>()
				.IgnoreAllPropertiesWithAnInaccessibleSetter()
                .IgnoreAllSourcePropertiesWithAnInaccessibleSetter();
		}
	}
}
