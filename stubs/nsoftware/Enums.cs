// Stand-in for the library's missing internals: the public enums of the components. Only the
// members the present code names are declared. Each of them is the default of its property
// ([DefaultValue]); the engines start those properties at 0, so they are 0 (for Smpp the
// engine's constructor sets priority, service type and version to 0 too).
namespace nsoftware.BribeNex {
public enum NetcodeFormats { fmtUUEncode }
public enum WebdavAuthSchemes { authBasic }
public enum WebdavDepths { dpUnspecified }
public enum WebdavFollowRedirects { frNever }
public enum ImapAuthMechanisms { amUserPassword }
public enum ChannelRightsTextTypes { rtText }
public enum ChannelSubtitleTextTypes { stText }
public enum TitleTextTypes { ttText }
public enum EntryContentTextTypes { ctText }
public enum EntrySummaryTextTypes { stText }
public enum EntryTitleTextTypes { ttText }
public enum LdapSearchDerefAliases { sdaNever }
public enum LdapSearchScopes { ssWholeSubtree }
public enum DAVPropertyOperations { opNone }
public enum RssAuthSchemes { authBasic }
public enum RssFollowRedirects { frNever }
public enum RssRSSVersions { rssVersion200 }
public enum RestAuthSchemes { authBasic }
public enum RestFollowRedirects { frNever }
public enum FirewallTypes { fwNone }
public enum HttpAuthSchemes { authBasic }
public enum HttpFollowRedirects { frNever }
public enum PopAuthMechanisms { amUserPassword }
public enum FtpTransferModes { tmDefault }
public enum WebformAuthSchemes { authBasic }
public enum WebformEncodings { encURLEncoding }
public enum WebformFollowRedirects { frNever }
public enum XmppMessageTypes { mtNormal }
public enum XmppPresences { pcChat }
public enum SoapAuthSchemes { authBasic }
public enum SoapFollowRedirects { frNever }
public enum SoapValueFormats { vfText }
public enum AtomAuthSchemes { authBasic }
public enum AtomFollowRedirects { frNever }
public enum LDAPAttributeModOps { amoAdd }
public enum RcpProtocols { protRexec }
public enum DNSRecordTypes { rtAddress }
public enum NetclockProtocols { tpTime }
public enum WebuploadAuthSchemes { authBasic }
public enum WebuploadFollowRedirects { frNever }
public enum EmailRecipientTypes { rtTo }
public enum SmppMessagePriorities { smppMessagePriorityLow = 0, mpePriority0 = 0 }
public enum SmppServiceTypes { smppServiceDefault = 0, stNULL = 0 }
public enum SmppSMPPVersions { smppVersion50 }
public enum SmtpAuthMechanisms { amUserPassword }
public enum SmtpImportances { miUnspecified }
public enum SmtpPriorities { epUnspecified }
public enum SmtpSensitivities { esUnspecified }
public enum HtmlmailerAuthMechanisms { amUserPassword }
public enum HtmlmailerImportances { miUnspecified }
public enum HtmlmailerPriorities { epUnspecified }
public enum HtmlmailerSensitivities { esUnspecified }
}
