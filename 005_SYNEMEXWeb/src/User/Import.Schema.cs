namespace SYNEMEX.Web.User
{
    public partial class Import
    {
        /// <summary>
        /// XSD of the user import XML read by ParseXML: a "users" root holding "user" elements,
        /// each with its identification (a nationalId text carrying a countryCode attribute) and an
        /// optional profile (names, e-mail address, profile image file beside the XML, and a
        /// postal address).
        /// </summary>
        private const string SystemImportSchemaDefinition = @"<?xml version=""1.0"" encoding=""utf-8""?>
<xs:schema id=""users"" xmlns:xs=""http://www.w3.org/2001/XMLSchema"" xmlns:msdata=""urn:schemas-microsoft-com:xml-msdata"">
  <xs:element name=""users"" msdata:IsDataSet=""true"">
    <xs:complexType>
      <xs:choice minOccurs=""0"" maxOccurs=""unbounded"">
        <xs:element name=""user"">
          <xs:complexType>
            <xs:sequence>
              <xs:element name=""identification"" minOccurs=""1"" maxOccurs=""1"">
                <xs:complexType>
                  <xs:sequence>
                    <xs:element name=""nationalId"" minOccurs=""1"" maxOccurs=""1"">
                      <xs:complexType>
                        <xs:simpleContent>
                          <xs:extension base=""xs:string"">
                            <xs:attribute name=""countryCode"" type=""xs:string"" use=""required"" />
                          </xs:extension>
                        </xs:simpleContent>
                      </xs:complexType>
                    </xs:element>
                  </xs:sequence>
                </xs:complexType>
              </xs:element>
              <xs:element name=""profile"" minOccurs=""0"" maxOccurs=""1"">
                <xs:complexType>
                  <xs:sequence>
                    <xs:element name=""firstName"" type=""xs:string"" minOccurs=""0"" />
                    <xs:element name=""lastName"" type=""xs:string"" minOccurs=""0"" />
                    <xs:element name=""primaryEmailAddress"" type=""xs:string"" minOccurs=""0"" />
                    <xs:element name=""profileImagePath"" type=""xs:string"" minOccurs=""0"" />
                    <xs:element name=""postalAddress"" minOccurs=""0"" maxOccurs=""1"">
                      <xs:complexType>
                        <xs:sequence>
                          <xs:element name=""streetAddress1"" type=""xs:string"" minOccurs=""0"" />
                          <xs:element name=""streetAddress2"" type=""xs:string"" minOccurs=""0"" />
                          <xs:element name=""streetAddress3"" type=""xs:string"" minOccurs=""0"" />
                          <xs:element name=""town"" type=""xs:string"" minOccurs=""0"" />
                          <xs:element name=""county"" type=""xs:string"" minOccurs=""0"" />
                          <xs:element name=""postCode"" type=""xs:string"" minOccurs=""0"" />
                          <xs:element name=""country"" type=""xs:string"" minOccurs=""0"" />
                        </xs:sequence>
                      </xs:complexType>
                    </xs:element>
                  </xs:sequence>
                </xs:complexType>
              </xs:element>
            </xs:sequence>
          </xs:complexType>
        </xs:element>
      </xs:choice>
    </xs:complexType>
  </xs:element>
</xs:schema>";
    }
}
