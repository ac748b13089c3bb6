/*
 * Contract for product-level app data: branding and products by short code, logos and avatars,
 * password recovery, settings and terminology.
 */
using System;
using System.Collections.Generic;
using SYNEMEX.JALNEBEX.MobileServices.Domain.Models;

namespace SYNEMEX.JALNEBEX.MobileServices.Domain.DataContracts
{
    public interface IProduct
    {
        Branding GetBranding(string shortcode);

        Product GetByShortCode(string shortcode);

        Logo GetLogoById(Guid id);

        Logo GetAvatar(Guid? id = null, int width = 0);

        bool RecoverPassword(string credential);

        Settings GetSettings();

        /// <summary>
        /// Locale defaults to en-gb when the caller gives none; userId may be null.
        /// </summary>
        List<TerminologySection> GetTerminology(Guid? userId, string locale = "en-gb");
    }
}
