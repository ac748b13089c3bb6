/*
 * Supplies the MyProgress connection string. It is either a fixed string given at construction, or
 * a string resolved on each call by passing the current request's shortcode and referer header
 * values to the application settings provider.
 */
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;
using Synemex.Forms.Epad.Contracts;
using Synemex.Security.B2C.Contracts;

namespace Synemex.Forms
{
    public class MyProgressConnectionStringProvider : IMyProgressConnectionStringProvider
    {
        // Shortcode and Referer header keys that represent the shortcode/domain for a MyProgress instance being passed through to this API
        private const string ShortcodeHeaderKey = "shortcode";

        private const string RefererHeaderKey = "referer";
        private readonly IHttpContextAccessor _httpContextAccessor;
        private readonly IApplicationSettingsProvider _applicationSettingsProvider;
        private readonly string _connectionString;

        public MyProgressConnectionStringProvider(IHttpContextAccessor httpContextAccessor,
            IApplicationSettingsProvider applicationSettingsProvider)
        {
            _httpContextAccessor = httpContextAccessor;
            _applicationSettingsProvider = applicationSettingsProvider;
        }

        /// <summary>
        /// An instance built this way has no accessor or settings provider, so
        /// GetConnectionStringAsync returns the given connection string.
        /// </summary>
        public MyProgressConnectionStringProvider(string connectionString)
        {
            _connectionString = connectionString;
        }

        public async Task<string> GetConnectionStringAsync()
        {
            // Fixed-string mode always takes precedence when it is set; the DI constructor leaves
            // this field null, so the header path runs instead.
            if (_connectionString != null)
            {
                return _connectionString;
            }

            string refererServer = null;
            string shortcode = null;

            // This path needs an active HTTP request, because HttpContext is dereferenced without
            // a check. Header names are matched ignoring case, and a missing header leaves its
            // variable null.
            if (_httpContextAccessor.HttpContext.Request.Headers.ContainsKey(ShortcodeHeaderKey))
            {
                shortcode = _httpContextAccessor.HttpContext.Request.Headers[ShortcodeHeaderKey];
            }

            if (_httpContextAccessor.HttpContext.Request.Headers.ContainsKey(RefererHeaderKey))
            {
                refererServer = _httpContextAccessor.HttpContext.Request.Headers[RefererHeaderKey];
            }

            // Either argument, or both, may be null; for example, a request that carries only a
            // referer passes the shortcode as null.
            return await _applicationSettingsProvider.GetMPConnectionStringFromReplyUrlOrShortCodeAsync(refererServer,
                shortcode);
        }
    }
}
