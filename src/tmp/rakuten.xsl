<?xml version="1.0" encoding="utf-8"?>
<!-- 楽天商品検索API (IchibaItem/Search/20120723) の応答を out.xml の形式に変換する -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="xml" encoding="utf-8" indent="yes"/>
  <xsl:template match="/">
    <result>
      <totalPages><xsl:value-of select="root/pageCount"/></totalPages>
      <xsl:for-each select="root/Items/Item">
        <items>
          <id><xsl:value-of select="itemCode"/></id>
          <image><xsl:value-of select="smallImageUrls/imageUrl[1]"/></image>
          <productName><xsl:value-of select="itemName"/></productName>
          <price><xsl:if test="string(itemPrice)"><xsl:value-of select="concat('￥ ', format-number(itemPrice, '#,##0'))"/></xsl:if></price>
          <newPrice/>
          <usedPrice/>
          <availability><xsl:if test="availability = 1">在庫あり</xsl:if></availability>
          <manufacturer><xsl:value-of select="shopName"/></manufacturer>
          <link>
            <xsl:choose>
              <xsl:when test="string(affiliateUrl)"><xsl:value-of select="affiliateUrl"/></xsl:when>
              <xsl:otherwise><xsl:value-of select="itemUrl"/></xsl:otherwise>
            </xsl:choose>
          </link>
          <detail><xsl:value-of select="itemCaption"/></detail>
          <asp>楽天</asp>
          <imageSmall><xsl:value-of select="smallImageUrls/imageUrl[1]"/></imageSmall>
          <imageMedium><xsl:value-of select="mediumImageUrls/imageUrl[1]"/></imageMedium>
          <imageLarge><xsl:value-of select="mediumImageUrls/imageUrl[1]"/></imageLarge>
        </items>
      </xsl:for-each>
    </result>
  </xsl:template>
</xsl:stylesheet>
