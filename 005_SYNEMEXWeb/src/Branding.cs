/*
 * Holds an organisation's banner colour, text colour and logo path, loads and saves them through
 * BrandingData, and prepares its logo files. An empty value's getter walks up the organisation
 * tree, loading each parent's branding until a value or a root is found. Logos take two steps:
 * UploadLogo writes the raw image to OrgLogo.png, then CropandSave cuts a region from it and
 * points LogoPath at the result. Only Save persists anything.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.IO;
using System.Web;
using SYNEMEX.Web;

namespace SYNEMEX.Web
{
	[Serializable]
	public class Branding
	{
		#region  Fields

		protected Guid id;
		/// <summary>
		/// CropandSave scales any crop wider than this down to this width.
		/// </summary>
		protected int FinalLogoWidth = 250;
		protected string _bannerColor = "";
		protected string _textColor = "";
		protected string _logoPath = "";
		public static int LogoHeight = 250;

		#endregion


		#region  Properties


		public Guid Id
		{
			get { return id; }
			private set { id = value; }
		}

		public int OrgId { get; set; }

		private Organisation _organisation;
		/// <summary>
		/// Loaded from OrgId on first use and then kept for the life of this instance.
		/// </summary>
		private Organisation Organisation
		{
			get
			{
				if (_organisation == null)
				{
					_organisation = new Organisation(OrgId);
				}
				return _organisation;
			}
		}

		public string BannerColour
		{
			// Each level up costs a database read through the Branding(int) constructor, and an
			// OrgId of 0 ends the search.
			get
			{
				//if it has something return non-blank value
				if (_bannerColor.Length > 0) return _bannerColor;

				//check if this is the suborg
				if (OrgId != 0)
				{
					//get the parent org
					var parentOrgId = Organisation.ParentId;
					if (parentOrgId.HasValue)
					{
						//return parent organisation
						return new Branding(Organisation.ParentId.Value).BannerColour;
					}
				}
				//if class is blank return nothing
				return _bannerColor;
			}
			set { _bannerColor = value; }
		}

		public string TextColour
		{
			// Same parent fallback as BannerColour; LogoPath below follows it too.
			get
			{
				if (_textColor.Length > 0)
					return _textColor;
				//check if this is the suborg
				if (OrgId != 0)
				{
					//get the parent org
					var parentOrgId = Organisation.ParentId;
					if (parentOrgId.HasValue)
					{
						//return parent organisation
						return new Branding(Organisation.ParentId.Value).TextColour;
					}
				}
				return _textColor;
			}
			set { _textColor = value; }
		}

		public string LogoPath
		{
			get
			{
				if (_logoPath.Length > 0) return _logoPath;
				//check if this is the suborg
				if (OrgId != 0)
				{
					//get the parent org
					var parentOrgId = Organisation.ParentId;
					if (parentOrgId.HasValue)
					{
						//return parent organisation
						return new Branding(Organisation.ParentId.Value).LogoPath;
					}
				}
				//if blank return nothing
				return _logoPath;
			}
			set { _logoPath = value; }
		}

		public static int LogoWidth
		{
			get
			{
				// Convert.ToUInt32 throws on a negative or non-numeric setting; with no setting
				// the width is 600.
				if (ConfigurationManager.AppSettings["organisationLogoWidth"] != null)
					return (int)Convert.ToUInt32(ConfigurationManager.AppSettings["organisationLogoWidth"]);
				return 600;
			}
		}

		public static string OrganisationImageFileName
		{
			get
			{
				return "OrgLogo.png";
			}
		}

		public static String GetOrganisationImagePath(int orgId)
		{
			return GetLogoUploadPath(orgId) + OrganisationImageFileName;
		}

		/// <summary>
		/// Example: with defaultUploadDirectory "~/uploads/" and orgId 42 this gives
		/// "~/uploads/org/{42}/"; the tripled braces emit literal braces.
		/// </summary>
		public static string GetLogoUploadPath(int orgId)
		{
			// Changed to use the hosting specific directory for image uploading
			return string.Format("{0}org/{{{1}}}/", ConfigurationManager.AppSettings["defaultUploadDirectory"], orgId);
		}

		public static string LogoPathToFile
		{
			get
			{
				if (ConfigurationManager.AppSettings["LogoPath"] != null) return ConfigurationManager.AppSettings["LogoPath"];
				return @"~/images/logos/";
			}
		}

		/// <summary>
		/// Same layout, but rooted at the LogoPath setting, where cropped logos go, and with no
		/// fallback when that setting is absent.
		/// </summary>
		public static string GetLogoPath(int orgId)
		{
			//added to use the hosting specific directory for image uploading
			return string.Format("{0}org/{{{1}}}/", ConfigurationManager.AppSettings["LogoPath"], orgId);
		}

		public static string GetDefaultLogoPath()
		{
			return "~/SYNEMEXFramework/project/images/logo.png";
		}

		public static String GetOrganisationLogoPath(int orgId)
		{
			return GetLogoPath(orgId) + OrganisationImageFileName;
		}

		#endregion


		#region  Constructors

		public Branding()
		{
		}

		public Branding(Guid guid, int orgid)
		{
			Id = guid;
			OrgId = orgid;
		}

		/// <summary>
		/// Copies through the loaded object's getters, so empty values there arrive here already
		/// holding the parent's values.
		/// </summary>
		public Branding(int orgid)
		{
			Branding aBranding = BrandingData.GetBranding(orgid);
			id = aBranding.id;
			OrgId = aBranding.OrgId;
			BannerColour = aBranding.BannerColour;
			LogoPath = aBranding.LogoPath;
			TextColour = aBranding.TextColour;

		}

		public Branding(Guid guid, int orgid, string bannerColor, string logopath, string textColor)
		{
			id = guid;
			OrgId = orgid;
			BannerColour = bannerColor;
			LogoPath = logopath;
			TextColour = textColor;
		}

		#endregion




		/// <summary>
		/// An empty id means no row exists yet, so one is inserted and its id kept; otherwise the
		/// row is updated by OrgId. The getters are used, so inherited parent values are written
		/// into this organisation's row.
		/// </summary>
		public void Save()
		{
			if (id == Guid.Empty)
			{
				Branding aBranding = BrandingData.Create(OrgId, BannerColour, LogoPath, TextColour);
				id = aBranding.id;
			}
			else
			{
				BrandingData.updateBranding(OrgId, BannerColour, LogoPath, TextColour);
			}
		}

		/// <summary>
		/// Empty values make the getters fall back to the parent again.
		/// </summary>
		public void Reset()
		{
			BannerColour = "";
			LogoPath = "";
			TextColour = "";
		}

		/// <summary>
		/// Draws the image at its own size at the top-left of a transparent canvas LogoWidth wide;
		/// for example a 400x100 image with LogoWidth 600 gives a 600x250 PNG. An unreadable image
		/// goes to Utility.HandleException and no file is written.
		/// </summary>
		public void UploadLogo(Stream stream)
		{
			using (Stream logoStream = stream)
			{
				logoStream.Seek(0, SeekOrigin.Begin);
				Image logoImage = null;
				try
				{
					logoImage = Image.FromStream(logoStream);
				}
				catch (Exception ex)
				{
					Utility.HandleException(ex);
				}
				using (logoImage)
				{
					if (logoImage != null)
					{
						using (var logoBitMap = new Bitmap(LogoWidth, (logoImage.Height > LogoHeight) ? logoImage.Height : LogoHeight))
						{
							logoBitMap.MakeTransparent(Color.White);

							using (Graphics graphics = Graphics.FromImage(logoBitMap))
							{

								graphics.Clear(Color.Transparent);
								graphics.DrawImage(logoImage, 0, 0, logoImage.Width, logoImage.Height);
								graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
								graphics.Save();
								graphics.Dispose();
							}

							var orgLogoFullPath = HttpContext.Current.Server.MapPath(GetOrganisationImagePath(OrgId));

							// Check that the directory exists, and if not, create it.
							CheckorCreateDirectory(HttpContext.Current.Server.MapPath(GetLogoUploadPath(OrgId)));

							logoBitMap.Save(orgLogoFullPath, ImageFormat.Png);

							logoBitMap.Dispose();
							logoImage.Dispose();
							GC.Collect();
						}
					}
				}
				logoStream.Close();
			}
		}

		/// <summary>
		/// Reads the file UploadLogo wrote, so that must run first; a missing file throws out of
		/// this method, as Image.FromFile is outside the try.
		/// </summary>
		public void CropandSave(int x, int y, int width, int height)
		{
			int random;
			var myRand = new Random();
			random = myRand.Next(0, 99999999);

			string fulllogoPath = HttpContext.Current.Server.MapPath(GetLogoPath(OrgId));
			CheckorCreateDirectory(fulllogoPath);

			string imageName = GetOrganisationLogoPath(OrgId);
			// A rectangle outside the image makes Clone throw, which is handled below and leaves
			// LogoPath unchanged.
			var crop = new Rectangle(x, y, width, height);

			using (Image logoImage = Image.FromFile(HttpContext.Current.Server.MapPath(GetOrganisationImagePath(OrgId))))
			{
				try
				{
					var bitMap = new Bitmap(logoImage);
					var bmpCrop = bitMap.Clone(crop, bitMap.PixelFormat);

					if (bmpCrop.Width > FinalLogoWidth)
					{

						// Example: a 500x200 crop gives a factor of 0.5 and a 250x100 result.
						float aspectRatio = Convert.ToSingle(FinalLogoWidth) / Convert.ToSingle(bmpCrop.Width);
						var newWidth = (int)(bmpCrop.Width * aspectRatio);
						var newHeight = (int)(bmpCrop.Height * aspectRatio);


						var newImage = new Bitmap(newWidth, newHeight);

						using (Graphics newImageCanvas = Graphics.FromImage(newImage))
						{
							newImageCanvas.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
							newImageCanvas.DrawImage(bmpCrop, 0, 0, newWidth, newHeight);
							newImageCanvas.Dispose();
						}

						newImage.Save(HttpContext.Current.Server.MapPath(imageName), ImageFormat.Png);
						newImage.Dispose();
					}
					else
					{
						// save as PNG for transparency.
						bmpCrop.Save(HttpContext.Current.Server.MapPath(imageName), ImageFormat.Png);
					}
					bmpCrop.Dispose();
					bitMap.Dispose();
					logoImage.Dispose();
					GC.Collect();

					// The random query value changes the stored URL on each crop, so a browser
					// does not reuse a cached copy of the same file path.
					LogoPath = imageName + $"?number={random.ToString()}";
				}
				catch (Exception ex)
				{
					Utility.HandleException(ex);
				}
			}

		}

		protected void CheckorCreateDirectory(string path)
		{
			if (!Directory.Exists(path))
			{
				Directory.CreateDirectory(path);
			}
		}


	}
}
