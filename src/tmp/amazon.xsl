<?xml version="1.0" encoding="utf-8"?>
<!-- Amazon Product Advertising API (ItemSearch) の応答を out.xml の形式に変換する -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="xml" encoding="utf-8" indent="yes"/>
  <xsl:template match="/">
    <result>
      <totalPages><xsl:value-of select="*[local-name()='ItemSearchResponse']/*[local-name()='Items']/*[local-name()='TotalPages']"/></totalPages>
      <xsl:for-each select="*[local-name()='ItemSearchResponse']/*[local-name()='Items']/*[local-name()='Item']">
        <xsl:variable name="attr" select="*[local-name()='ItemAttributes']"/>
        <xsl:variable name="offers" select="*[local-name()='OfferSummary']"/>
        <xsl:variable name="listing" select="*[local-name()='Offers']/*[local-name()='Offer'][1]/*[local-name()='OfferListing'][1]"/>
        <items>
          <id><xsl:value-of select="*[local-name()='ASIN']"/></id>
          <image><xsl:value-of select="*[local-name()='SmallImage']/*[local-name()='URL']"/></image>
          <productName><xsl:value-of select="$attr/*[local-name()='Title']"/></productName>
          <price>
            <xsl:choose>
              <xsl:when test="$listing"><xsl:value-of select="$listing/*[local-name()='Price']/*[local-name()='FormattedPrice']"/></xsl:when>
              <xsl:otherwise><xsl:value-of select="$attr/*[local-name()='ListPrice']/*[local-name()='FormattedPrice']"/></xsl:otherwise>
            </xsl:choose>
          </price>
          <newPrice><xsl:value-of select="$offers/*[local-name()='LowestNewPrice']/*[local-name()='FormattedPrice']"/></newPrice>
          <usedPrice><xsl:value-of select="$offers/*[local-name()='LowestUsedPrice']/*[local-name()='FormattedPrice']"/></usedPrice>
          <availability><xsl:value-of select="$listing/*[local-name()='Availability']"/></availability>
          <manufacturer><xsl:value-of select="$attr/*[local-name()='Manufacturer']"/></manufacturer>
          <link><xsl:value-of select="*[local-name()='DetailPageURL']"/></link>
          <detail><xsl:value-of select="*[local-name()='EditorialReviews']/*[local-name()='EditorialReview'][1]/*[local-name()='Content']"/></detail>
          <asp>Amazon</asp>
          <imageSmall><xsl:value-of select="*[local-name()='SmallImage']/*[local-name()='URL']"/></imageSmall>
          <imageMedium><xsl:value-of select="*[local-name()='MediumImage']/*[local-name()='URL']"/></imageMedium>
          <imageLarge><xsl:value-of select="*[local-name()='LargeImage']/*[local-name()='URL']"/></imageLarge>
        </items>
      </xsl:for-each>
    </result>
  </xsl:template>
</xsl:stylesheet>
