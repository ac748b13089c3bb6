/*
 * Static seeding entry point that receives the database context; its body adds nothing.
 */
using SYNEMEX.Database.DAO.Components.ComponentTemplate.Models;

namespace SYNEMEX.Database.DAO.Components.ComponentTemplate {
    public class Seed {
        public static void SeedData(SYNEMEXContext context) {
        }
    }
}
