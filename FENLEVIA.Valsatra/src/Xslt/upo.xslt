<?xml version="1.0" encoding="UTF-8"?>
<!-- UPP (the insurer's receipt) to HTML: every value of the receipt, its signature left out. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform"
                xmlns:ds="http://www.w3.org/2000/09/xmldsig#" exclude-result-prefixes="ds">
  <xsl:output method="html" encoding="UTF-8" indent="yes"/>

  <xsl:template match="/">
    <html>
      <head>
        <meta http-equiv="Content-Type" content="text/html; charset=UTF-8"/>
        <title>Urzędowe poświadczenie przedłożenia</title>
        <style>body{font-family:sans-serif;font-size:12px} table{border-collapse:collapse} td{border:1px solid #999;padding:2px 6px}</style>
      </head>
      <body>
        <h1>Urzędowe poświadczenie przedłożenia</h1>
        <table>
          <xsl:for-each select="//@*[not(ancestor::ds:Signature)] | //*[not(*) and not(ancestor-or-self::ds:Signature)]">
            <tr>
              <td><xsl:for-each select="ancestor-or-self::*"><xsl:value-of select="local-name()"/><xsl:if test="position() != last()">.</xsl:if></xsl:for-each><xsl:if test="count(. | ../@*) = count(../@*)">@<xsl:value-of select="local-name()"/></xsl:if></td>
              <td><xsl:value-of select="."/></td>
            </tr>
          </xsl:for-each>
        </table>
      </body>
    </html>
  </xsl:template>
</xsl:stylesheet>
