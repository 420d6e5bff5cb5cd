<?xml version="1.0" encoding="UTF-8"?>
<!-- ZLA (ZUSZLA of a KEDU envelope, wrapped in wnio:Dokument/wnio:TrescDokumentu) to HTML. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform"
                xmlns:wnio="http://pue.zus.pl/rd/ZUS_ZLA/5/" xmlns:zla="http://www.zus.pl/2015/KED_ZLA_1"
                exclude-result-prefixes="wnio zla">
  <xsl:output method="html" encoding="UTF-8" indent="yes"/>

  <xsl:template match="/">
    <html>
      <head>
        <meta http-equiv="Content-Type" content="text/html; charset=UTF-8"/>
        <title>Zaświadczenie lekarskie ZUS ZLA</title>
        <style>body{font-family:sans-serif;font-size:12px} table{border-collapse:collapse;margin-bottom:8px} td{border:1px solid #999;padding:2px 6px}</style>
      </head>
      <body>
        <h1>Zaświadczenie lekarskie ZUS ZLA</h1>
        <p>Identyfikator dokumentu: <xsl:value-of select="wnio:Dokument/wnio:TrescDokumentu/@id_dokumentu"/></p>
        <xsl:apply-templates select="wnio:Dokument/wnio:TrescDokumentu/*"/>
      </body>
    </html>
  </xsl:template>

  <xsl:template match="wnio:TrescDokumentu/*">
    <h2>
      <xsl:value-of select="local-name()"/>
      <xsl:text>. </xsl:text>
      <xsl:choose>
        <xsl:when test="local-name()='I'">Dane zaświadczenia</xsl:when>
        <xsl:when test="local-name()='II'">Dane ubezpieczonego</xsl:when>
        <xsl:when test="local-name()='III'">Adres ubezpieczonego</xsl:when>
        <xsl:when test="local-name()='IV'">Niezdolność do pracy</xsl:when>
        <xsl:when test="local-name()='V'">Płatnik składek</xsl:when>
        <xsl:when test="local-name()='VI'">Miejsce wykonywania działalności leczniczej</xsl:when>
        <xsl:when test="local-name()='VII'">Lekarz</xsl:when>
        <xsl:when test="local-name()='VIII'">Informacje dodatkowe</xsl:when>
      </xsl:choose>
    </h2>
    <table>
      <xsl:for-each select=".//*[not(*)]">
        <tr>
          <td><xsl:for-each select="ancestor-or-self::*[ancestor::wnio:TrescDokumentu]"><xsl:value-of select="local-name()"/><xsl:if test="position() != last()">.</xsl:if></xsl:for-each></td>
          <td><xsl:value-of select="."/></td>
        </tr>
      </xsl:for-each>
    </table>
  </xsl:template>
</xsl:stylesheet>
