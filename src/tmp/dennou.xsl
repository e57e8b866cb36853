<?xml version="1.0" encoding="utf-8"?>
<!-- 電脳卸 DWS (ProductSearch.php) の応答を out.xml の形式に変換する -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="xml" encoding="utf-8" indent="yes"/>
  <xsl:template match="/">
    <result>
      <totalPages><xsl:value-of select="result/totalPages"/></totalPages>
      <xsl:for-each select="result/products/product">
        <items>
          <id><xsl:value-of select="productId"/></id>
          <image><xsl:value-of select="imageUrlSmall"/></image>
          <productName><xsl:value-of select="productName"/></productName>
          <price><xsl:value-of select="price"/></price>
          <newPrice/>
          <usedPrice/>
          <availability><xsl:value-of select="delivery"/></availability>
          <manufacturer><xsl:value-of select="maker"/></manufacturer>
          <link><xsl:value-of select="url"/></link>
          <detail><xsl:value-of select="description"/></detail>
          <asp>電脳卸</asp>
          <imageSmall><xsl:value-of select="imageUrlSmall"/></imageSmall>
          <imageMedium><xsl:value-of select="imageUrl"/></imageMedium>
          <imageLarge><xsl:value-of select="imageUrlLarge"/></imageLarge>
        </items>
      </xsl:for-each>
    </result>
  </xsl:template>
</xsl:stylesheet>
