/*
 * Base for domain models: a Guid Id plus an integer Ordinal.
 */
using System;

namespace Synemex.Forms.Domain.Models
{
    public class BaseModel
    {
        public Guid Id { get; set; }
        public int Ordinal { get; set; }
    }
}
