using System.Net.Http;
using System.Text;
using System.Web.Http;
using Newtonsoft.Json;
using SYNEMEX.JALNEBEX.MobileServices.Base.Models.ErrorMessages;

namespace SYNEMEX.JALNEBEX.MobileServices.Domain.Exceptions
{
    /// <summary>
    /// Makes Web API answer with the error's status code and the error as a JSON body.
    /// </summary>
    public class SynemexWebApiException : HttpResponseException
    {
        public SynemexWebApiException(ErrorMessage errorMessage)
            : base(new HttpResponseMessage(errorMessage.StatusCode)
            {
                Content = new StringContent(JsonConvert.SerializeObject(errorMessage), Encoding.UTF8, "application/json")
            })
        {
        }
    }
}
