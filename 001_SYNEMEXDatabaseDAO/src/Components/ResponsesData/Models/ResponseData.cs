/*
 * Pairs a Guid Id with a ResponseProcessingStatus value named ProcessingResources.
 */
using SYNEMEX.Database.DAO.Interfaces;
using System;

namespace SYNEMEX.Database.DAO.Components.ResponsesData.Models
{
    public class ResponseData 
    {
        public Guid Id { get; set; }

        public ResponseProcessingStatus ProcessingResources { get; set; }
    }
}
