<?xml version="1.0" encoding="utf-8"?>
<!--
  Launch of one SCO (itemId) of a piece of learning that starts at once: the item's resource file
  in the content folder (filepath) is loaded straight into the "sco" frame.
-->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" indent="no" omit-xml-declaration="yes" />
  <xsl:param name="structure_id" />
  <xsl:param name="student_id" />
  <xsl:param name="filepath" />
  <xsl:param name="itemId" />

  <xsl:template match="/">
    <xsl:variable name="item" select="//*[local-name()='item'][@identifier = $itemId]" />
    <xsl:variable name="resource" select="//*[local-name()='resource'][@identifier = $item/@identifierref]" />
    <div class="launchsco" data-structure="{$structure_id}" data-student="{$student_id}" data-sco="{$itemId}">
      <h4><xsl:value-of select="$item/*[local-name()='title']" /></h4>
      <iframe name="sco" class="sco" src="{concat($filepath, $resource/@href, $item/@parameters)}" width="100%" height="600" frameborder="0"></iframe>
    </div>
  </xsl:template>
</xsl:stylesheet>
