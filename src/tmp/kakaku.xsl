<?xml version="1.0" encoding="utf-8"?>
<!-- 価格.com API (ItemSearch) の応答を out.xml の形式に変換する。numOfResult は 1 ページ 10 件のページ数 -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="xml" encoding="utf-8" indent="yes"/>
  <xsl:template match="/">
    <result>
      <numOfResult><xsl:value-of select="ceiling(sum(ProductInfo/NumOfResult) div 10)"/></numOfResult>
      <xsl:for-each select="ProductInfo/Item">
        <items>
          <id><xsl:value-of select="ProductID"/></id>
          <image><xsl:value-of select="ImageUrl"/></image>
          <productName><xsl:value-of select="ProductName"/></productName>
          <price><xsl:if test="string(LowestPrice)"><xsl:value-of select="concat('￥ ', format-number(LowestPrice, '#,##0'))"/></xsl:if></price>
          <newPrice/>
          <usedPrice/>
          <availability/>
          <manufacturer><xsl:value-of select="MakerName"/></manufacturer>
          <link><xsl:value-of select="ItemPageUrl"/></link>
          <detail><xsl:value-of select="Comment"/></detail>
          <asp>価格.com</asp>
          <imageSmall><xsl:value-of select="ImageUrl"/></imageSmall>
          <imageMedium><xsl:value-of select="ImageUrl"/></imageMedium>
          <imageLarge><xsl:value-of select="ImageUrl"/></imageLarge>
        </items>
      </xsl:for-each>
    </result>
  </xsl:template>
</xsl:stylesheet>
