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
			// The static mapper takes its maps in one configuration, so registering again replaces
			// the one before.
			Mapper.Reset();
			Mapper.Initialize(cfg =>
			{
			// Parent, child, root and type links are not copied, so a mapped business object has
			// no related organisations and they must be loaded separately. The database deletion
			// date becomes Terminated.
			cfg.CreateMap<DAOModels.Organisation, DomainModels.Organisation>()
				.IgnoreAllPropertiesWithAnInaccessibleSetter()
                .IgnoreAllSourcePropertiesWithAnInaccessibleSetter()
				.ForSourceMember(x => x.Children, y => y.DoNotValidate())
				.ForSourceMember(x => x.Parent, y => y.DoNotValidate())
				.ForSourceMember(x => x.Root, y => y.DoNotValidate())
				.ForSourceMember(x => x.Type, y => y.DoNotValidate())
				.ForMember(x => x.Children, y => y.Ignore())
				.ForMember(x => x.Parent, y => y.Ignore())
				.ForMember(dest=>dest.Terminated, opt => opt.MapFrom(src=>src.DeletedOn));


			// Terminated is written back as DeletedOn. Root and type links on the record are left
			// untouched and must be set by the caller.
			// Checked against the business object's members: the record has many the object
			// does not carry.
			cfg.CreateMap<DomainModels.Organisation, DAOModels.Organisation>(MemberList.Source)
				.IgnoreAllPropertiesWithAnInaccessibleSetter()
                .IgnoreAllSourcePropertiesWithAnInaccessibleSetter()
				.ForSourceMember(x => x.Children, y => y.DoNotValidate())
				.ForSourceMember(x => x.Parent, y => y.DoNotValidate())
				.ForMember(x => x.Root, y => y.Ignore())
				.ForMember(x => x.Children, y => y.Ignore())
				.ForMember(x => x.Parent, y => y.Ignore())
				.ForMember(x => x.Type, y => y.Ignore())
				.ForMember(dest=>dest.DeletedOn, opt => opt.MapFrom(src=>src.Terminated));

			// The record keeps its dates as CreatedOn, LastModified and DeletedOn.
			cfg.CreateMap<DAOModels.Agreement, DomainModels.Agreement>()
				.IgnoreAllPropertiesWithAnInaccessibleSetter()
                .IgnoreAllSourcePropertiesWithAnInaccessibleSetter()
				.ForMember(dest => dest.CreatedDate, opt => opt.MapFrom(src => src.CreatedOn))
				.ForMember(dest => dest.LastUpdatedDate, opt => opt.MapFrom(src => src.LastModified))
				.ForMember(dest => dest.DeletedDate, opt => opt.MapFrom(src => src.DeletedOn));

			// The context stamps the record's creation and update times when it saves, so those
			// of the business object are not written.
			cfg.CreateMap<DomainModels.Agreement, DAOModels.Agreement>(MemberList.Source)
				.IgnoreAllPropertiesWithAnInaccessibleSetter()
                .IgnoreAllSourcePropertiesWithAnInaccessibleSetter()
				.ForSourceMember(x => x.CreatedDate, y => y.DoNotValidate())
				.ForSourceMember(x => x.LastUpdatedDate, y => y.DoNotValidate())
				.ForMember(dest => dest.DeletedOn, opt => opt.MapFrom(src => src.DeletedDate));
			});
		}
	}
}
