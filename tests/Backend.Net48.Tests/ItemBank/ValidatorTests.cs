/*
 * Runs the item bank's FluentValidation validators on objects built in memory. Version and
 * ValidItem give an item with no errors as long as it has at least one version and at most one
 * Live or Trial. Each test changes one thing and reads the messages through Errors. Messages and
 * property paths are compared word for word, so their exact text is part of what is checked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FluentValidation;
using SYNEMEX.JALNEBEX.ItemBank.Domain;
using SYNEMEX.JALNEBEX.ItemBank.Domain.Validation;
using Xunit;
using Attribute = SYNEMEX.JALNEBEX.ItemBank.Domain.Attribute;

namespace Backend.Net48.Tests.ItemBank
{
    public class ValidatorTests
    {
        /// <summary>
        /// Every required field is filled, so a version raises no error of its own and only its
        /// status varies.
        /// </summary>
        private static ItemVersion Version(ItemVersionStatus status)
        {
            return new ItemVersion
            {
                Status = status, ContentLink = "content/1", CreatedDate = DateTimeOffset.Now,
                CreatorId = Guid.NewGuid(), CreatorOrgId = Guid.NewGuid(), RevisionId = 1
            };
        }

        /// <summary>
        /// With no statuses the item has no versions, which the tests use to raise "You must supply
        /// one or more versions".
        /// </summary>
        private static Item ValidItem(params ItemVersionStatus[] statuses)
        {
            var item = new Item { Name = "Item", ItemTypeId = 1, Type = new ItemType { Id = 1, Name = "Question" } };
            foreach (var status in statuses)
                item.Versions.Add(Version(status));
            return item;
        }

        /// <summary>
        /// The messages keep the validator's order. Comparing them to arrays also demands that no
        /// other error appears.
        /// </summary>
        private static List<string> Errors<T>(IValidator<T> validator, T value)
        {
            return validator.Validate(value).Errors.Select(e => e.ErrorMessage).ToList();
        }

        /// <summary>
        /// Rows: Live, Draft and Archived have one Live and are valid. Live plus Trial makes two
        /// and fails.
        /// </summary>
        [Theory]
        [InlineData(new[] { ItemVersionStatus.Live, ItemVersionStatus.Draft, ItemVersionStatus.Archived }, true)]
        [InlineData(new[] { ItemVersionStatus.Live, ItemVersionStatus.Trial }, false)]
        public void AtMostOneLiveOrTrialVersion(ItemVersionStatus[] statuses, bool valid)
        {
            var errors = Errors(new ItemValidator(), ValidItem(statuses));
            Assert.Equal(valid, !errors.Contains("There must be a maximum of one Live or Trial version"));
            // In the failing case the maximum-of-one message must be the only error. In the valid
            // case there must be none.
            Assert.Equal(valid, errors.Count == 0);
        }

        [Fact]
        public void ItemNeedsAVersionAndEachVersionIsChecked()
        {
            Assert.Contains("You must supply one or more versions", Errors(new ItemValidator(), ValidItem()));

            var item = ValidItem(ItemVersionStatus.Draft);
            item.Versions.First().ContentLink = "";
            // The error path carries the collection index, so each version is checked by its own
            // child rule. Exactly one error must come back.
            Assert.Single(new ItemValidator().Validate(item).Errors, e => e.PropertyName == "Versions[0].ContentLink");
        }

        [Fact]
        public void LengthRulesNameTheirBounds()
        {
            var item = ValidItem(ItemVersionStatus.Live);
            // 256 characters is one over the limit. The rest of the item is valid, so this message
            // must be the only one.
            item.Name = new string('n', 256);
            Assert.Equal(new[] { "Name must be between 1 and 255 characters." }, Errors(new ItemValidator(), item));

            // The tag's item is valid, so only the tag length is at fault: 51 against a limit of
            // 50.
            var tag = new ItemTag { ItemId = 1, Item = ValidItem(ItemVersionStatus.Live), Tag = new string('t', 51) };
            Assert.Equal(new[] { "Tag must be between 1 and 50 characters." }, Errors(new ItemTagValidator(), tag));

            var attribute = new Attribute { Name = "Colour", CreatedDate = DateTimeOffset.Now, CreatorId = Guid.NewGuid(), CreatorOrgId = Guid.NewGuid() };
            attribute.Options.Add(new AttributeOption { Option = new string('o', 71) });
            // The option's lower bound is 0, so an empty option passes. 71 characters is one over.
            Assert.Equal(new[] { "Option must be between 0 and 70 characters." }, Errors(new AttributeValidator(), attribute));

            Assert.Equal(new[] { "Name must be between 1 and 30 characters." }, Errors(new InstructionTypeValidator(), new InstructionType { Name = new string('i', 31) }));
            Assert.Equal(new[] { "You must supply instructions" }, Errors(new ItemVersionInstructionValidator(), new ItemVersionInstruction()));
        }

        /// <summary>
        /// Rows: an attribute required for type 1 on an item of type 1 with empty data fails. Data
        /// "red" passes. A requirement for type 2 does not apply to this item. With attribute
        /// checks turned off, nothing is checked.
        /// </summary>
        [Theory]
        [InlineData(1, "", true, false)]
        [InlineData(1, "red", true, true)]
        [InlineData(2, "", true, true)]
        [InlineData(1, "", false, true)]
        public void RequiredAttributeNeedsDataForTheItemsOwnType(short requiredForType, string data, bool validateAttributes, bool valid)
        {
            var item = ValidItem(ItemVersionStatus.Live);
            var attribute = new Attribute { Name = "Colour" };
            // The item's type is 1, set by ValidItem, and is compared with this link's ItemTypeId.
            attribute.ItemTypeAttributes.Add(new ItemTypeAttribute { ItemTypeId = requiredForType, Required = true, DefaultValue = "red" });
            item.Attributes.Add(new ItemAttribute { Item = item, Attribute = attribute, Data = data });

            var errors = Errors(new ItemValidator(validateAttributes), item);
            // A valid case must produce no errors at all, not just lack this message.
            Assert.Equal(valid ? new string[0] : new[] { "You must supply a value for attribute Colour" }, errors);
        }

        [Fact]
        public void TagsAndFrameworkLinksValidateTheirItem()
        {
            var item = ValidItem();
            // Tag and framework-link validators also check their Item, so an item with no versions
            // makes them fail too.
            Assert.Contains("You must supply one or more versions", Errors(new ItemTagValidator(), new ItemTag { ItemId = 1, Item = item, Tag = "tag" }));
            var link = new ItemFramework { ItemId = 1, FrameworkId = Guid.NewGuid(), CompetencyId = Guid.NewGuid(), Item = item };
            Assert.Contains("You must supply one or more versions", Errors(new ItemFrameworkValidator(), link));
            // A zero ItemId with a valid item gives FluentValidation's not-equal message, with the
            // property shown as 'Item Id'.
            Assert.Equal(new[] { "'Item Id' must not be equal to '0'." }, Errors(new ItemTagValidator(), new ItemTag { ItemId = 0, Item = ValidItem(ItemVersionStatus.Live), Tag = "tag" }));
        }

        /// <summary>
        /// Name, description and each attribute mapping each take one of three slots. Name,
        /// description and 2 mappings make 4 and fail. Name and 2 make 3 and pass. 3 mappings alone
        /// pass.
        /// </summary>
        [Theory]
        [InlineData(true, true, 2, false)]
        [InlineData(true, false, 2, true)]
        [InlineData(false, false, 3, true)]
        public void OverlayMappingsShareThreeSlots(bool useName, bool useDescription, int mappings, bool valid)
        {
            var mapping = new ItemTypeOverlayMapping { UseName = useName, UseDescription = useDescription };
            for (int i = 0; i < mappings; i++)
                mapping.AttributeMappings.Add(new AttributeOverlayMapping { CssClass = "c" });
            Assert.Equal(valid, new ItemTypeOverlayMappingValidator().Validate(mapping).IsValid);
        }

        /// <summary>
        /// Only a required attribute needs a non-empty default. An optional one may leave it empty.
        /// </summary>
        [Theory]
        [InlineData(true, "", false)]
        [InlineData(true, "x", true)]
        [InlineData(false, "", true)]
        public void RequiredItemTypeAttributeNeedsADefault(bool required, string defaultValue, bool valid)
        {
            var link = new ItemTypeAttribute { Required = required, DefaultValue = defaultValue };
            Assert.Equal(valid, new ItemTypeAttributeValidator().Validate(link).IsValid);
        }
    }
}
