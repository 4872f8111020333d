<?xml version="1.0" encoding="utf-8"?>
<!-- Basel II limit sheet (BaselIIPdf.ExportLimits): turns <kz><limit>... into the table markup of NORSATIX.Isor.Common.Pdf.Tabulka. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="xml" omit-xml-declaration="yes" encoding="utf-8" indent="no" />
  <xsl:template match="/">
    <table cols="4" colwidths="6,54,20,20" width="100">
      <xsl:for-each select="kz/limit">
        <tr><td colspan="4" border="0">Karta zajištění: <xsl:value-of select="nazevZajisteni" /> (ID KZ <xsl:value-of select="idKz" />)</td></tr>
        <tr><td colspan="4" border="0">Skupina / typ zajištění: <xsl:value-of select="skupinaZajisteni" /> / <xsl:value-of select="typZajisteni" /></td></tr>
        <tr><td colspan="4" border="0">Poskytovatel: <xsl:value-of select="poskytovatel" /></td></tr>
        <tr><td colspan="4" border="0">Klient: <xsl:value-of select="klient" /></td></tr>
        <tr><td colspan="4" border="0">Limit: <xsl:value-of select="nazev" />, částka: <xsl:value-of select="castkaMena" />, maturita: <xsl:value-of select="maturita" /></td></tr>
        <tr><td bgcolor="221,221,221">Bod</td><td bgcolor="221,221,221">Otázka</td><td bgcolor="221,221,221">Zdroj / odpovědnost</td><td bgcolor="221,221,221">Odpověď</td></tr>
        <xsl:for-each select="otazka">
          <tr><td><xsl:value-of select="bod" /></td><td><xsl:value-of select="text" /></td><td><xsl:value-of select="zdroj" /> / <xsl:value-of select="odpovednost" /></td><td><xsl:value-of select="odpoved" /></td></tr>
        </xsl:for-each>
        <tr><td colspan="3">Výsledek</td><td><xsl:value-of select="result" /></td></tr>
        <tr><td colspan="4" border="0">Datum: <xsl:value-of select="datum" />, zpracoval: <xsl:value-of select="uzivatel" /></td></tr>
      </xsl:for-each>
    </table>
  </xsl:template>
</xsl:stylesheet>
