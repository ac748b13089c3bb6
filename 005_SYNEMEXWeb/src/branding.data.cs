/*
 * Reads and writes the tbl_branding row of an organisation for Branding, using the connection
 * alias named by the AssessmentDataConnectionStringAlias setting. GetBranding returns an object
 * with an empty id when no row exists, which makes Branding.Save call Create; otherwise Save calls
 * updateBranding.
 */
using System;
using System.Configuration;
using System.Data.Common;
using System.Data.SqlClient;
using SYNEMEX.Web;

namespace SYNEMEX.Web
{
	internal static class BrandingData
	{
		internal static string DbAlias = "defaultDatabase";

		/// <summary>
		/// Reads the setting on every call and overwrites the shared DbAlias, falling back to
		/// defaultDatabase when the setting is missing or empty.
		/// </summary>
		private static string CheckDBAlias()
		{
			DbAlias = ConfigurationManager.AppSettings["AssessmentDataConnectionStringAlias"];
			if (string.IsNullOrEmpty(DbAlias))
				DbAlias = "defaultDatabase";
			return DbAlias;
		}

		internal static Branding GetBranding(int orgId)
		{
			var cmd = new SqlCommand
				(@"
		SELECT 
			tbl_branding.id,
			tbl_branding.bannerColour,
			tbl_branding.logoPath, tbl_branding.textColour
			FROM 
			tbl_branding
			WHERE orgId = @orgId
		");

			cmd.Parameters.Add(new SqlParameter("@orgId", System.Data.SqlDbType.Int) { Value = orgId });
			// With no matching row this default object is returned; with several rows the last one
			// read wins.
			var branding = new Branding();
			branding.OrgId = orgId;
			var reader = SYNEMEX.Data.DB.ExecuteReader(CheckDBAlias(), cmd);
			using (reader)
			{
				while (reader.Read())
				{
					// Convert.ToString turns a DBNull column into an empty string, so absent
					// values come back empty rather than null.
					branding = new Branding(
						new Guid((reader["id"]).ToString()),
						orgId,
							Convert.ToString(reader["bannerColour"] ?? ""),
							Convert.ToString(reader["logoPath"] ?? ""),
							Convert.ToString(reader["textColour"] ?? ""));
				}
			}

			return branding;
		}

		/// <summary>
		/// Updates by orgId only and stores null arguments as NULL; a SqlException goes to
		/// Utility.HandleException and is not rethrown, so the caller sees no failure.
		/// </summary>
		internal static void updateBranding(int orgId, string bannerColour, string logoPath, string textColour)
		{
			var cmd
				= new SqlCommand(@"UPDATE
		tbl_branding
			SET
			bannerColour = @bannercolour,
			logoPath = @logoPath, textColour=@textcolour
			WHERE 		orgId = @OrgId;");

			cmd.Parameters.Add(new SqlParameter("@OrgId", System.Data.SqlDbType.Int) { Value = orgId });
			cmd.Parameters.Add(new SqlParameter("@bannercolour", System.Data.SqlDbType.VarChar) { Value = (object)bannerColour ?? DBNull.Value });
			cmd.Parameters.Add(new SqlParameter("@logoPath", System.Data.SqlDbType.VarChar) { Value = (object)logoPath ?? DBNull.Value });
			cmd.Parameters.Add(new SqlParameter("@textcolour", System.Data.SqlDbType.VarChar) { Value = (object)textColour ?? DBNull.Value });
			try
			{
				SYNEMEX.Data.DB.ExecuteScalar(CheckDBAlias(), cmd);
			}
			catch (SqlException ex)
			{
				Utility.HandleException(ex);
			}
		}

		internal static Branding Create(int orgId, string bannerColour, string logoPath, string textColour)
		{

			var guid = Guid.NewGuid();

			// The insert lists no columns, so it relies on tbl_branding's columns being in the
			// order id, orgId, banner colour, logo path, text colour.
			var cmd = new SqlCommand
			(@"INSERT INTO
		tbl_branding
		VALUES
		(
			@Id,
			@Orgid,
			@bannercolour,
			@logoPath,@textcolour
		);");
			cmd.Parameters.Add(new SqlParameter("@Id", System.Data.SqlDbType.UniqueIdentifier) { Value = guid });
			cmd.Parameters.Add(new SqlParameter("@OrgId", System.Data.SqlDbType.Int) { Value = orgId });
			cmd.Parameters.Add(new SqlParameter("@bannercolour", System.Data.SqlDbType.VarChar) { Value = (object)bannerColour ?? DBNull.Value });
			cmd.Parameters.Add(new SqlParameter("@logoPath", System.Data.SqlDbType.VarChar) { Value = (object)logoPath ?? DBNull.Value });
			cmd.Parameters.Add(new SqlParameter("@textcolour", System.Data.SqlDbType.VarChar) { Value = (object)textColour ?? DBNull.Value });
			try
			{
				SYNEMEX.Data.DB.ExecuteScalar(CheckDBAlias(), cmd);
			}
			catch (SqlException)
			{
				throw;
			}

			// Only id and orgId are set on the returned object; Branding.Save reads just the id
			// from it.
			return new Branding(guid, orgId);
		}

	}

}
