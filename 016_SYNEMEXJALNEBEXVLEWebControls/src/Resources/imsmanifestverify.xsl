<?xml version="1.0" encoding="utf-8"?>
<!--
  Verification of a manifest: whether it has organizations, a default organization that exists,
  items, and items whose resources exist and name a file; each SCO then listed with a link to its
  file in the content folder (filepath) to try it. Problems are listed under div#failtext.
-->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" indent="no" omit-xml-declaration="yes" />
  <xsl:param name="structureId" />
  <xsl:param name="filepath" />

  <xsl:key name="resource" match="*[local-name()='resource']" use="@identifier" />

  <xsl:template match="/">
    <xsl:variable name="organizations" select="/*[local-name()='manifest']/*[local-name()='organizations']" />
    <xsl:variable name="items" select="$organizations//*[local-name()='item'][@identifierref]" />
    <xsl:variable name="unresolved" select="$items[not(key('resource', @identifierref))]" />
    <xsl:variable name="nofile" select="$items[key('resource', @identifierref)[not(@href)]]" />
    <div class="verify" data-structure="{$structureId}">
      <ul class="bulletedlist">
        <xsl:call-template name="check">
          <xsl:with-param name="text">The manifest has organizations</xsl:with-param>
          <xsl:with-param name="ok" select="count($organizations/*[local-name()='organization']) &gt; 0" />
        </xsl:call-template>
        <xsl:call-template name="check">
          <xsl:with-param name="text">The default organization exists</xsl:with-param>
          <xsl:with-param name="ok" select="not($organizations/@default) or $organizations/*[local-name()='organization'][@identifier = $organizations/@default]" />
          <xsl:with-param name="level">warning</xsl:with-param>
        </xsl:call-template>
        <xsl:call-template name="check">
          <xsl:with-param name="text">The organization has items to launch</xsl:with-param>
          <xsl:with-param name="ok" select="count($items) &gt; 0" />
        </xsl:call-template>
        <xsl:call-template name="check">
          <xsl:with-param name="text">Every item's resource exists</xsl:with-param>
          <xsl:with-param name="ok" select="count($unresolved) = 0" />
        </xsl:call-template>
        <xsl:call-template name="check">
          <xsl:with-param name="text">Every item's resource names a file</xsl:with-param>
          <xsl:with-param name="ok" select="count($nofile) = 0" />
        </xsl:call-template>
      </ul>
      <xsl:if test="count($organizations/*[local-name()='organization']) = 0 or count($items) = 0 or $unresolved or $nofile">
        <div id="failtext" class="error">
          <ol>
            <xsl:if test="$unresolved">
              <li>Items whose resource is missing:
                <ul><xsl:for-each select="$unresolved"><li><xsl:value-of select="@identifier" /> (<xsl:value-of select="@identifierref" />)</li></xsl:for-each></ul>
              </li>
            </xsl:if>
            <xsl:if test="$nofile">
              <li>Items whose resource names no file:
                <ul><xsl:for-each select="$nofile"><li><xsl:value-of select="@identifier" /></li></xsl:for-each></ul>
              </li>
            </xsl:if>
            <xsl:if test="count($items) = 0">
              <li>The manifest has nothing to launch.</li>
            </xsl:if>
          </ol>
        </div>
      </xsl:if>
      <h5>SCOs</h5>
      <ul class="scos">
        <xsl:for-each select="$items[key('resource', @identifierref)/@href]">
          <li><a class="sco" target="_blank" id="{@identifier}" href="{concat($filepath, key('resource', @identifierref)/@href, @parameters)}"><xsl:value-of select="*[local-name()='title']" /></a></li>
        </xsl:for-each>
      </ul>
    </div>
  </xsl:template>

  <xsl:template name="check">
    <xsl:param name="text" />
    <xsl:param name="ok" />
    <xsl:param name="level">failure</xsl:param>
    <li>
      <xsl:value-of select="$text" />
      <xsl:choose>
        <xsl:when test="$ok"><span class="success">yes</span></xsl:when>
        <xsl:otherwise><span class="{$level}">no</span></xsl:otherwise>
      </xsl:choose>
    </li>
  </xsl:template>
</xsl:stylesheet>
