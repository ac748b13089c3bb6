using System;
using System.IO;
using System.Web.Script.Serialization;
using SYNEMEX.JALNEBEX.ItemBank.Domain;
using SYNEMEX.JALNEBEX.ItemBank.Domain.Validation;

namespace SYNEMEX.Examples
{
    /// <summary>
    /// Validates an item bank item read from a JSON file with ItemValidator (attributes
    /// included) and prints each failure: ItemValidation FILE.json. Exit code 1 when invalid.
    /// </summary>
    public static class ItemValidationExample
    {
        public static int Run(string[] args)
        {
            if (args.Length != 1)
            {
                Console.Error.WriteLine("usage: ItemValidation FILE.json");
                return 2;
            }

            var item = new JavaScriptSerializer().Deserialize<Item>(File.ReadAllText(args[0]));
            // As Entity Framework does on load: each attribute value points back at its item.
            foreach (var itemAttribute in item.Attributes)
                itemAttribute.Item = item;

            var result = new ItemValidator(validateAttributes: true).Validate(item);
            Console.WriteLine("Item '{0}': {1} version(s), {2} attribute value(s)", item.Name, item.Versions.Count, item.Attributes.Count);
            foreach (var failure in result.Errors)
                Console.WriteLine("  {0}: {1}", failure.PropertyName, failure.ErrorMessage);
            Console.WriteLine(result.IsValid ? "valid" : "invalid");
            return result.IsValid ? 0 : 1;
        }
    }
}
