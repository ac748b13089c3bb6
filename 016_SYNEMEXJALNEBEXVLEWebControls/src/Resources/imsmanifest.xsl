<?xml version="1.0" encoding="utf-8"?>
<!--
  Course menu of a piece of learning: the items of the manifest's default organization (the first
  when none is named) as nested lists; each item that points at a resource links to the resource's
  file in the content folder (filepath), opened in the "sco" frame below the menu. QTI tests and
  items open in the QTI pages when these are given. The structure and student ids are left on the
  menu for the learning management scripts.
-->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" indent="no" omit-xml-declaration="yes" />
  <xsl:param name="structure_id" />
  <xsl:param name="student_id" />
  <xsl:param name="filepath" />
  <xsl:param name="qti_testpage" />
  <xsl:param name="qti_itempage" />

  <xsl:key name="resource" match="*[local-name()='resource']" use="@identifier" />

  <xsl:template match="/">
    <xsl:variable name="organizations" select="/*[local-name()='manifest']/*[local-name()='organizations']" />
    <xsl:variable name="default" select="$organizations/*[local-name()='organization'][@identifier = $organizations/@default]" />
    <xsl:variable name="organization" select="$default | $organizations/*[local-name()='organization'][1][not($default)]" />
    <div class="manifest" data-structure="{$structure_id}" data-student="{$student_id}">
      <h4><xsl:value-of select="$organization/*[local-name()='title']" /></h4>
      <ul class="menu">
        <xsl:apply-templates select="$organization/*[local-name()='item']" />
      </ul>
      <iframe name="sco" class="sco" src="about:blank" width="100%" height="600" frameborder="0"></iframe>
    </div>
  </xsl:template>

  <xsl:template match="*[local-name()='item']">
    <li>
      <xsl:choose>
        <xsl:when test="@identifierref">
          <xsl:variable name="resource" select="key('resource', @identifierref)" />
          <a class="sco" id="{@identifier}" target="sco">
            <xsl:attribute name="href">
              <xsl:call-template name="launch">
                <xsl:with-param name="resource" select="$resource" />
                <xsl:with-param name="parameters" select="@parameters" />
              </xsl:call-template>
            </xsl:attribute>
            <xsl:value-of select="*[local-name()='title']" />
          </a>
        </xsl:when>
        <xsl:otherwise>
          <span class="chapter"><xsl:value-of select="*[local-name()='title']" /></span>
        </xsl:otherwise>
      </xsl:choose>
      <xsl:if test="*[local-name()='item']">
        <ul>
          <xsl:apply-templates select="*[local-name()='item']" />
        </ul>
      </xsl:if>
    </li>
  </xsl:template>

  <xsl:template name="launch">
    <xsl:param name="resource" />
    <xsl:param name="parameters" />
    <xsl:variable name="base" select="$resource/ancestor-or-self::*[@*[local-name()='base']][1]/@*[local-name()='base']" />
    <xsl:variable name="file" select="concat($filepath, $base, $resource/@href)" />
    <xsl:choose>
      <xsl:when test="contains($resource/@type, 'imsqti_test') and $qti_testpage != ''">
        <xsl:value-of select="concat($qti_testpage, '?structureId=', $structure_id, '&amp;file=', $file)" />
      </xsl:when>
      <xsl:when test="contains($resource/@type, 'imsqti_item') and $qti_itempage != ''">
        <xsl:value-of select="concat($qti_itempage, '?structureId=', $structure_id, '&amp;file=', $file)" />
      </xsl:when>
      <xsl:otherwise>
        <xsl:value-of select="concat($file, $parameters)" />
      </xsl:otherwise>
    </xsl:choose>
  </xsl:template>
</xsl:stylesheet>
