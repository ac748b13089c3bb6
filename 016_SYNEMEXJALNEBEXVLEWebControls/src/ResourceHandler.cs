using System;
using System.Web;
using SYNEMEX.JALNEBEX.InputOutput.Domain;
using SYNEMEX.JALNEBEX.Users.Domain;
using SYNEMEX.JALNEBEX.VLE.Domain;
using SYNEMEX.JALNEBEX.VLE.Domain.DataContracts;
using SYNEMEX.Library.Domain;

namespace SYNEMEX.JALNEBEX.VLE.WebControls
{
    /// <summary>
    /// Serves the files the learning area's controls link to (resource.ashx and
    /// certificateResource.ashx in Web.config): ?id=RESOURCE, a stored image; ?structure=ID, the
    /// certificate of the learner given by &amp;userId=ID or else of the signed-in user, made when
    /// they have earned it. 404 when there is none.
    /// </summary>
    public class ResourceHandler : IHttpHandler
    {
        public bool IsReusable
        {
            get { return true; }
        }

        public void ProcessRequest(HttpContext context)
        {
            Resource resource = null;
            Guid id;
            if (Guid.TryParse(context.Request.QueryString["id"], out id))
            {
                resource = IoC.Resolve<IStructureDao>().GetResource(id);
            }
            else if (Guid.TryParse(context.Request.QueryString["structure"], out id))
            {
                var structure = Structure.GetById(id);
                Guid userId;
                var user = Guid.TryParse(context.Request.QueryString["userId"], out userId)
                    ? User.GetById(userId)
                    : User.GetByUserName(context.User.Identity.Name);
                if (structure != null && user != null) resource = structure.CreateCertificate(user);
            }

            if (resource == null)
            {
                context.Response.StatusCode = 404;
                return;
            }
            context.Response.ContentType = resource.FileName.EndsWith(".pdf", StringComparison.OrdinalIgnoreCase) ? "application/pdf" : "application/octet-stream";
            context.Response.AppendHeader("content-disposition", (resource.FileName.EndsWith(".pdf") ? "attachment" : "inline") + "; filename=" + resource.FileName);
            context.Response.BinaryWrite(Converter.ConvertToByteArray(resource.FileData));
        }
    }
}
