/*
 * Gathers 342 slots of type DatoEquipo under one object, one for each Win32_-prefixed name, and
 * has no logic of its own. Every member is a public get/set auto-property with no constructor or
 * initializer, so a new instance has all of them null. Each slot can be set or left unset on its
 * own, and setting one never touches another. The object holds only what the code that fills it
 * puts there. A property's name labels the slot but does not check what is stored in it.
 */
namespace GarneRen.General.Entidades.Equipo {
	public class InformacionEquipo {

		/// <summary>
		/// Any reader of these properties must handle null, since nothing here sets a value. An
		/// instance where only a few slots were filled is fully valid for this class.
		/// </summary>
		public DatoEquipo Win32_1394Controller { get; set; }
		public DatoEquipo Win32_1394ControllerDevice { get; set; }
		public DatoEquipo Win32_Account { get; set; }
		public DatoEquipo Win32_AccountSID { get; set; }
		public DatoEquipo Win32_ACE { get; set; }
		public DatoEquipo Win32_ActionCheck { get; set; }
		public DatoEquipo Win32_AllocatedResource { get; set; }
		public DatoEquipo Win32_ApplicationCommandLine { get; set; }
		public DatoEquipo Win32_ApplicationService { get; set; }
		public DatoEquipo Win32_AssociatedBattery { get; set; }
		public DatoEquipo Win32_AssociatedProcessorMemory { get; set; }
		public DatoEquipo Win32_BaseBoard { get; set; }
		public DatoEquipo Win32_BaseService { get; set; }
		public DatoEquipo Win32_Battery { get; set; }
		public DatoEquipo Win32_Binary { get; set; }
		public DatoEquipo Win32_BindImageAction { get; set; }
		public DatoEquipo Win32_BIOS { get; set; }
		public DatoEquipo Win32_BootConfiguration { get; set; }
		public DatoEquipo Win32_Bus { get; set; }
		public DatoEquipo Win32_CacheMemory { get; set; }
		public DatoEquipo Win32_CDROMDrive { get; set; }
		public DatoEquipo Win32_CheckCheck { get; set; }
		/// <summary>
		/// Underscores and mixed case after the Win32_ prefix are part of each identifier. Any
		/// lookup by name, such as reflection or a name-keyed serializer, has to match the spelling
		/// exactly.
		/// </summary>
		public DatoEquipo Win32_CIMLogicalDeviceCIMDataFile { get; set; }
		public DatoEquipo Win32_ClassicCOMApplicationClasses { get; set; }
		public DatoEquipo Win32_ClassicCOMClass { get; set; }
		/// <summary>
		/// Win32_ClassicCOMClassSetting and Win32_ClassicCOMClassSettings are two distinct
		/// properties that differ only by a trailing s. A value set on one is not visible through
		/// the other.
		/// </summary>
		public DatoEquipo Win32_ClassicCOMClassSetting { get; set; }
		public DatoEquipo Win32_ClassicCOMClassSettings { get; set; }
		public DatoEquipo Win32_ClassInfoAction { get; set; }
		public DatoEquipo Win32_ClientApplicationSetting { get; set; }
		public DatoEquipo Win32_CodecFile { get; set; }
		public DatoEquipo Win32_COMApplication { get; set; }
		public DatoEquipo Win32_COMApplicationClasses { get; set; }
		public DatoEquipo Win32_COMApplicationSettings { get; set; }
		/// <summary>
		/// Casing is not uniform, as in Win32_COMClass next to Win32_ComClassAutoEmulator. A
		/// case-sensitive lookup by name treats each casing as written here.
		/// </summary>
		public DatoEquipo Win32_COMClass { get; set; }
		public DatoEquipo Win32_ComClassAutoEmulator { get; set; }
		public DatoEquipo Win32_ComClassEmulator { get; set; }
		public DatoEquipo Win32_CommandLineAccess { get; set; }
		public DatoEquipo Win32_ComponentCategory { get; set; }
		public DatoEquipo Win32_ComputerSystem { get; set; }
		public DatoEquipo Win32_ComputerSystemProcessor { get; set; }
		public DatoEquipo Win32_ComputerSystemProduct { get; set; }
		public DatoEquipo Win32_COMSetting { get; set; }
		public DatoEquipo Win32_Condition { get; set; }
		public DatoEquipo Win32_CreateFolderAction { get; set; }
		public DatoEquipo Win32_CurrentProbe { get; set; }
		public DatoEquipo Win32_DCOMApplication { get; set; }
		public DatoEquipo Win32_DCOMApplicationAccessAllowedSetting { get; set; }
		public DatoEquipo Win32_DCOMApplicationLaunchAllowedSetting { get; set; }
		public DatoEquipo Win32_DCOMApplicationSetting { get; set; }
		public DatoEquipo Win32_DependentService { get; set; }
		public DatoEquipo Win32_Desktop { get; set; }
		public DatoEquipo Win32_DesktopMonitor { get; set; }
		public DatoEquipo Win32_DeviceBus { get; set; }
		public DatoEquipo Win32_DeviceMemoryAddress { get; set; }
		public DatoEquipo Win32_DeviceSettings { get; set; }
		public DatoEquipo Win32_Directory { get; set; }
		public DatoEquipo Win32_DirectorySpecification { get; set; }
		public DatoEquipo Win32_DiskDrive { get; set; }
		public DatoEquipo Win32_DiskDriveToDiskPartition { get; set; }
		public DatoEquipo Win32_DiskPartition { get; set; }
		public DatoEquipo Win32_DisplayConfiguration { get; set; }
		public DatoEquipo Win32_DisplayControllerConfiguration { get; set; }
		public DatoEquipo Win32_DMAChannel { get; set; }
		public DatoEquipo Win32_DriverVXD { get; set; }
		public DatoEquipo Win32_DuplicateFileAction { get; set; }
		public DatoEquipo Win32_Environment { get; set; }
		public DatoEquipo Win32_EnvironmentSpecification { get; set; }
		public DatoEquipo Win32_ExtensionInfoAction { get; set; }
		public DatoEquipo Win32_Fan { get; set; }
		public DatoEquipo Win32_FileSpecification { get; set; }
		public DatoEquipo Win32_FloppyController { get; set; }
		public DatoEquipo Win32_FloppyDrive { get; set; }
		public DatoEquipo Win32_FontInfoAction { get; set; }
		public DatoEquipo Win32_Group { get; set; }
		public DatoEquipo Win32_GroupUser { get; set; }
		public DatoEquipo Win32_HeatPipe { get; set; }
		public DatoEquipo Win32_IDEController { get; set; }
		public DatoEquipo Win32_IDEControllerDevice { get; set; }
		public DatoEquipo Win32_ImplementedCategory { get; set; }
		public DatoEquipo Win32_InfraredDevice { get; set; }
		public DatoEquipo Win32_IniFileSpecification { get; set; }
		public DatoEquipo Win32_InstalledSoftwareElement { get; set; }
		public DatoEquipo Win32_IRQResource { get; set; }
		public DatoEquipo Win32_Keyboard { get; set; }
		public DatoEquipo Win32_LaunchCondition { get; set; }
		public DatoEquipo Win32_LoadOrderGroup { get; set; }
		public DatoEquipo Win32_LoadOrderGroupServiceDependencies { get; set; }
		public DatoEquipo Win32_LoadOrderGroupServiceMembers { get; set; }
		public DatoEquipo Win32_LogicalDisk { get; set; }
		public DatoEquipo Win32_LogicalDiskRootDirectory { get; set; }
		public DatoEquipo Win32_LogicalDiskToPartition { get; set; }
		public DatoEquipo Win32_LogicalFileAccess { get; set; }
		public DatoEquipo Win32_LogicalFileAuditing { get; set; }
		public DatoEquipo Win32_LogicalFileGroup { get; set; }
		public DatoEquipo Win32_LogicalFileOwner { get; set; }
		public DatoEquipo Win32_LogicalFileSecuritySetting { get; set; }
		public DatoEquipo Win32_LogicalMemoryConfiguration { get; set; }
		public DatoEquipo Win32_LogicalProgramGroup { get; set; }
		public DatoEquipo Win32_LogicalProgramGroupDirectory { get; set; }
		public DatoEquipo Win32_LogicalProgramGroupItem { get; set; }
		public DatoEquipo Win32_LogicalProgramGroupItemDataFile { get; set; }
		public DatoEquipo Win32_LogicalShareAccess { get; set; }
		public DatoEquipo Win32_LogicalShareAuditing { get; set; }
		public DatoEquipo Win32_LogicalShareSecuritySetting { get; set; }
		public DatoEquipo Win32_ManagedSystemElementResource { get; set; }
		public DatoEquipo Win32_MemoryArray { get; set; }
		public DatoEquipo Win32_MemoryArrayLocation { get; set; }
		public DatoEquipo Win32_MemoryDevice { get; set; }
		public DatoEquipo Win32_MemoryDeviceArray { get; set; }
		public DatoEquipo Win32_MemoryDeviceLocation { get; set; }
		public DatoEquipo Win32_MethodParameterClass { get; set; }
		public DatoEquipo Win32_MIMEInfoAction { get; set; }
		public DatoEquipo Win32_MotherboardDevice { get; set; }
		public DatoEquipo Win32_MoveFileAction { get; set; }
		public DatoEquipo Win32_MSIResource { get; set; }
		public DatoEquipo Win32_NetworkAdapter { get; set; }
		public DatoEquipo Win32_NetworkAdapterConfiguration { get; set; }
		public DatoEquipo Win32_NetworkAdapterSetting { get; set; }
		public DatoEquipo Win32_NetworkClient { get; set; }
		public DatoEquipo Win32_NetworkConnection { get; set; }
		public DatoEquipo Win32_NetworkLoginProfile { get; set; }
		public DatoEquipo Win32_NetworkProtocol { get; set; }
		public DatoEquipo Win32_NTEventlogFile { get; set; }
		public DatoEquipo Win32_NTLogEvent { get; set; }
		public DatoEquipo Win32_NTLogEventComputer { get; set; }
		public DatoEquipo Win32_NTLogEventLog { get; set; }
		public DatoEquipo Win32_NTLogEventUser { get; set; }
		public DatoEquipo Win32_ODBCAttribute { get; set; }
		public DatoEquipo Win32_ODBCDataSourceAttribute { get; set; }
		public DatoEquipo Win32_ODBCDataSourceSpecification { get; set; }
		public DatoEquipo Win32_ODBCDriverAttribute { get; set; }
		public DatoEquipo Win32_ODBCDriverSoftwareElement { get; set; }
		public DatoEquipo Win32_ODBCDriverSpecification { get; set; }
		public DatoEquipo Win32_ODBCSourceAttribute { get; set; }
		public DatoEquipo Win32_ODBCTranslatorSpecification { get; set; }
		public DatoEquipo Win32_OnBoardDevice { get; set; }
		public DatoEquipo Win32_OperatingSystem { get; set; }
		public DatoEquipo Win32_OperatingSystemQFE { get; set; }
		public DatoEquipo Win32_OSRecoveryConfiguration { get; set; }
		public DatoEquipo Win32_PageFile { get; set; }
		public DatoEquipo Win32_PageFileElementSetting { get; set; }
		public DatoEquipo Win32_PageFileSetting { get; set; }
		public DatoEquipo Win32_PageFileUsage { get; set; }
		public DatoEquipo Win32_ParallelPort { get; set; }
		public DatoEquipo Win32_Patch { get; set; }
		public DatoEquipo Win32_PatchFile { get; set; }
		public DatoEquipo Win32_PatchPackage { get; set; }
		public DatoEquipo Win32_PCMCIAController { get; set; }
		/// <summary>
		/// Win32_Perf and Win32_PerfRawData are plain slots of their own. They do not group or
		/// contain the longer Win32_PerfRawData_* properties below, which are separate members of
		/// the same type.
		/// </summary>
		public DatoEquipo Win32_Perf { get; set; }
		public DatoEquipo Win32_PerfRawData { get; set; }
		public DatoEquipo Win32_PerfRawData_ASP_ActiveServerPages { get; set; }
		/// <summary>
		/// These two identifiers include digit runs as part of the name. They are kept exactly as
		/// declared, so any code that addresses them by name must use the same text.
		/// </summary>
		public DatoEquipo Win32_PerfRawData_ASPNET_114322_ASPNETAppsv114322 { get; set; }
		public DatoEquipo Win32_PerfRawData_ASPNET_114322_ASPNETv114322 { get; set; }
		public DatoEquipo Win32_PerfRawData_ASPNET_ASPNET { get; set; }
		public DatoEquipo Win32_PerfRawData_ASPNET_ASPNETApplications { get; set; }
		public DatoEquipo Win32_PerfRawData_IAS_IASAccountingClients { get; set; }
		public DatoEquipo Win32_PerfRawData_IAS_IASAccountingServer { get; set; }
		public DatoEquipo Win32_PerfRawData_IAS_IASAuthenticationClients { get; set; }
		public DatoEquipo Win32_PerfRawData_IAS_IASAuthenticationServer { get; set; }
		public DatoEquipo Win32_PerfRawData_InetInfo_InternetInformationServicesGlobal { get; set; }
		public DatoEquipo Win32_PerfRawData_MSDTC_DistributedTransactionCoordinator { get; set; }
		public DatoEquipo Win32_PerfRawData_MSFTPSVC_FTPService { get; set; }
		public DatoEquipo Win32_PerfRawData_MSSQLSERVER_SQLServerAccessMethods { get; set; }
		public DatoEquipo Win32_PerfRawData_MSSQLSERVER_SQLServerBackupDevice { get; set; }
		public DatoEquipo Win32_PerfRawData_MSSQLSERVER_SQLServerBufferManager { get; set; }
		public DatoEquipo Win32_PerfRawData_MSSQLSERVER_SQLServerBufferPartition { get; set; }
		public DatoEquipo Win32_PerfRawData_MSSQLSERVER_SQLServerCacheManager { get; set; }
		public DatoEquipo Win32_PerfRawData_MSSQLSERVER_SQLServerDatabases { get; set; }
		public DatoEquipo Win32_PerfRawData_MSSQLSERVER_SQLServerGeneralStatistics { get; set; }
		public DatoEquipo Win32_PerfRawData_MSSQLSERVER_SQLServerLatches { get; set; }
		public DatoEquipo Win32_PerfRawData_MSSQLSERVER_SQLServerLocks { get; set; }
		public DatoEquipo Win32_PerfRawData_MSSQLSERVER_SQLServerMemoryManager { get; set; }
		public DatoEquipo Win32_PerfRawData_MSSQLSERVER_SQLServerReplicationAgents { get; set; }
		public DatoEquipo Win32_PerfRawData_MSSQLSERVER_SQLServerReplicationDist { get; set; }
		public DatoEquipo Win32_PerfRawData_MSSQLSERVER_SQLServerReplicationLogreader { get; set; }
		public DatoEquipo Win32_PerfRawData_MSSQLSERVER_SQLServerReplicationMerge { get; set; }
		public DatoEquipo Win32_PerfRawData_MSSQLSERVER_SQLServerReplicationSnapshot { get; set; }
		public DatoEquipo Win32_PerfRawData_MSSQLSERVER_SQLServerSQLStatistics { get; set; }
		public DatoEquipo Win32_PerfRawData_MSSQLSERVER_SQLServerUserSettable { get; set; }
		public DatoEquipo Win32_PerfRawData_NETFramework_NETCLRExceptions { get; set; }
		public DatoEquipo Win32_PerfRawData_NETFramework_NETCLRInterop { get; set; }
		public DatoEquipo Win32_PerfRawData_NETFramework_NETCLRJit { get; set; }
		public DatoEquipo Win32_PerfRawData_NETFramework_NETCLRLoading { get; set; }
		public DatoEquipo Win32_PerfRawData_NETFramework_NETCLRLocksAndThreads { get; set; }
		public DatoEquipo Win32_PerfRawData_NETFramework_NETCLRMemory { get; set; }
		public DatoEquipo Win32_PerfRawData_NETFramework_NETCLRRemoting { get; set; }
		public DatoEquipo Win32_PerfRawData_NETFramework_NETCLRSecurity { get; set; }
		public DatoEquipo Win32_PerfRawData_Outlook_Outlook { get; set; }
		public DatoEquipo Win32_PerfRawData_PerfDisk_PhysicalDisk { get; set; }
		public DatoEquipo Win32_PerfRawData_PerfNet_Browser { get; set; }
		public DatoEquipo Win32_PerfRawData_PerfNet_Redirector { get; set; }
		public DatoEquipo Win32_PerfRawData_PerfNet_Server { get; set; }
		public DatoEquipo Win32_PerfRawData_PerfNet_ServerWorkQueues { get; set; }
		public DatoEquipo Win32_PerfRawData_PerfOS_Cache { get; set; }
		public DatoEquipo Win32_PerfRawData_PerfOS_Memory { get; set; }
		public DatoEquipo Win32_PerfRawData_PerfOS_Objects { get; set; }
		public DatoEquipo Win32_PerfRawData_PerfOS_PagingFile { get; set; }
		public DatoEquipo Win32_PerfRawData_PerfOS_Processor { get; set; }
		public DatoEquipo Win32_PerfRawData_PerfOS_System { get; set; }
		/// <summary>
		/// The _Costly suffix is only part of the identifier. The property behaves the same as
		/// every other slot here and holds a DatoEquipo or null.
		/// </summary>
		public DatoEquipo Win32_PerfRawData_PerfProc_FullImage_Costly { get; set; }
		public DatoEquipo Win32_PerfRawData_PerfProc_Image_Costly { get; set; }
		public DatoEquipo Win32_PerfRawData_PerfProc_JobObject { get; set; }
		public DatoEquipo Win32_PerfRawData_PerfProc_JobObjectDetails { get; set; }
		public DatoEquipo Win32_PerfRawData_PerfProc_Process { get; set; }
		public DatoEquipo Win32_PerfRawData_PerfProc_ProcessAddressSpace_Costly { get; set; }
		public DatoEquipo Win32_PerfRawData_PerfProc_Thread { get; set; }
		public DatoEquipo Win32_PerfRawData_PerfProc_ThreadDetails_Costly { get; set; }
		public DatoEquipo Win32_PerfRawData_RemoteAccess_RASPort { get; set; }
		public DatoEquipo Win32_PerfRawData_RemoteAccess_RASTotal { get; set; }
		public DatoEquipo Win32_PerfRawData_RSVP_ACSPerRSVPService { get; set; }
		public DatoEquipo Win32_PerfRawData_Spooler_PrintQueue { get; set; }
		public DatoEquipo Win32_PerfRawData_TapiSrv_Telephony { get; set; }
		public DatoEquipo Win32_PerfRawData_Tcpip_ICMP { get; set; }
		public DatoEquipo Win32_PerfRawData_Tcpip_IP { get; set; }
		public DatoEquipo Win32_PerfRawData_Tcpip_NBTConnection { get; set; }
		public DatoEquipo Win32_PerfRawData_Tcpip_NetworkInterface { get; set; }
		public DatoEquipo Win32_PerfRawData_Tcpip_TCP { get; set; }
		public DatoEquipo Win32_PerfRawData_Tcpip_UDP { get; set; }
		public DatoEquipo Win32_PerfRawData_W3SVC_WebService { get; set; }
		public DatoEquipo Win32_PhysicalMemory { get; set; }
		public DatoEquipo Win32_PhysicalMemoryArray { get; set; }
		public DatoEquipo Win32_PhysicalMemoryLocation { get; set; }
		/// <summary>
		/// Win32_PNPAllocatedResource and Win32_PnPDevice differ in casing of the same letters.
		/// Name-based access must follow each one's own spelling.
		/// </summary>
		public DatoEquipo Win32_PNPAllocatedResource { get; set; }
		public DatoEquipo Win32_PnPDevice { get; set; }
		public DatoEquipo Win32_PnPEntity { get; set; }
		public DatoEquipo Win32_PointingDevice { get; set; }
		public DatoEquipo Win32_PortableBattery { get; set; }
		public DatoEquipo Win32_PortConnector { get; set; }
		public DatoEquipo Win32_PortResource { get; set; }
		public DatoEquipo Win32_POTSModem { get; set; }
		public DatoEquipo Win32_POTSModemToSerialPort { get; set; }
		public DatoEquipo Win32_PowerManagementEvent { get; set; }
		public DatoEquipo Win32_Printer { get; set; }
		public DatoEquipo Win32_PrinterConfiguration { get; set; }
		public DatoEquipo Win32_PrinterController { get; set; }
		public DatoEquipo Win32_PrinterDriverDll { get; set; }
		public DatoEquipo Win32_PrinterSetting { get; set; }
		public DatoEquipo Win32_PrinterShare { get; set; }
		public DatoEquipo Win32_PrintJob { get; set; }
		public DatoEquipo Win32_PrivilegesStatus { get; set; }
		public DatoEquipo Win32_Process { get; set; }
		public DatoEquipo Win32_Processor { get; set; }
		public DatoEquipo Win32_ProcessStartup { get; set; }
		public DatoEquipo Win32_Product { get; set; }
		public DatoEquipo Win32_ProductCheck { get; set; }
		public DatoEquipo Win32_ProductResource { get; set; }
		public DatoEquipo Win32_ProductSoftwareFeatures { get; set; }
		public DatoEquipo Win32_ProgIDSpecification { get; set; }
		public DatoEquipo Win32_ProgramGroup { get; set; }
		public DatoEquipo Win32_ProgramGroupContents { get; set; }
		public DatoEquipo Win32_ProgramGroupOrItem { get; set; }
		public DatoEquipo Win32_Property { get; set; }
		public DatoEquipo Win32_ProtocolBinding { get; set; }
		public DatoEquipo Win32_PublishComponentAction { get; set; }
		public DatoEquipo Win32_QuickFixEngineering { get; set; }
		public DatoEquipo Win32_Refrigeration { get; set; }
		public DatoEquipo Win32_Registry { get; set; }
		public DatoEquipo Win32_RegistryAction { get; set; }
		public DatoEquipo Win32_RemoveFileAction { get; set; }
		public DatoEquipo Win32_RemoveIniAction { get; set; }
		public DatoEquipo Win32_ReserveCost { get; set; }
		public DatoEquipo Win32_ScheduledJob { get; set; }
		public DatoEquipo Win32_SCSIController { get; set; }
		public DatoEquipo Win32_SCSIControllerDevice { get; set; }
		public DatoEquipo Win32_SecurityDescriptor { get; set; }
		public DatoEquipo Win32_SecuritySetting { get; set; }
		public DatoEquipo Win32_SecuritySettingAccess { get; set; }
		public DatoEquipo Win32_SecuritySettingAuditing { get; set; }
		public DatoEquipo Win32_SecuritySettingGroup { get; set; }
		public DatoEquipo Win32_SecuritySettingOfLogicalFile { get; set; }
		public DatoEquipo Win32_SecuritySettingOfLogicalShare { get; set; }
		public DatoEquipo Win32_SecuritySettingOfObject { get; set; }
		public DatoEquipo Win32_SecuritySettingOwner { get; set; }
		public DatoEquipo Win32_SelfRegModuleAction { get; set; }
		public DatoEquipo Win32_SerialPort { get; set; }
		public DatoEquipo Win32_SerialPortConfiguration { get; set; }
		public DatoEquipo Win32_SerialPortSetting { get; set; }
		public DatoEquipo Win32_Service { get; set; }
		public DatoEquipo Win32_ServiceControl { get; set; }
		public DatoEquipo Win32_ServiceSpecification { get; set; }
		public DatoEquipo Win32_ServiceSpecificationService { get; set; }
		public DatoEquipo Win32_SettingCheck { get; set; }
		public DatoEquipo Win32_Share { get; set; }
		public DatoEquipo Win32_ShareToDirectory { get; set; }
		public DatoEquipo Win32_ShortcutAction { get; set; }
		public DatoEquipo Win32_ShortcutFile { get; set; }
		public DatoEquipo Win32_ShortcutSAP { get; set; }
		/// <summary>
		/// The type does not override equality, so two instances with the same slot values are
		/// still different references. Comparing them needs a member-by-member check.
		/// </summary>
		public DatoEquipo Win32_SID { get; set; }
		public DatoEquipo Win32_SMBIOSMemory { get; set; }
		public DatoEquipo Win32_SoftwareElement { get; set; }
		public DatoEquipo Win32_SoftwareElementAction { get; set; }
		public DatoEquipo Win32_SoftwareElementCheck { get; set; }
		public DatoEquipo Win32_SoftwareElementCondition { get; set; }
		public DatoEquipo Win32_SoftwareElementResource { get; set; }
		public DatoEquipo Win32_SoftwareFeature { get; set; }
		public DatoEquipo Win32_SoftwareFeatureAction { get; set; }
		public DatoEquipo Win32_SoftwareFeatureCheck { get; set; }
		public DatoEquipo Win32_SoftwareFeatureParent { get; set; }
		public DatoEquipo Win32_SoftwareFeatureSoftwareElements { get; set; }
		public DatoEquipo Win32_SoundDevice { get; set; }
		public DatoEquipo Win32_StartupCommand { get; set; }
		public DatoEquipo Win32_SubDirectory { get; set; }
		public DatoEquipo Win32_SystemAccount { get; set; }
		public DatoEquipo Win32_SystemBIOS { get; set; }
		public DatoEquipo Win32_SystemBootConfiguration { get; set; }
		public DatoEquipo Win32_SystemDesktop { get; set; }
		public DatoEquipo Win32_SystemDevices { get; set; }
		public DatoEquipo Win32_SystemDriver { get; set; }
		public DatoEquipo Win32_SystemDriverPNPEntity { get; set; }
		public DatoEquipo Win32_SystemEnclosure { get; set; }
		public DatoEquipo Win32_SystemLoadOrderGroups { get; set; }
		public DatoEquipo Win32_SystemLogicalMemoryConfiguration { get; set; }
		public DatoEquipo Win32_SystemMemoryResource { get; set; }
		public DatoEquipo Win32_SystemNetworkConnections { get; set; }
		public DatoEquipo Win32_SystemOperatingSystem { get; set; }
		public DatoEquipo Win32_SystemPartitions { get; set; }
		public DatoEquipo Win32_SystemProcesses { get; set; }
		public DatoEquipo Win32_SystemProgramGroups { get; set; }
		public DatoEquipo Win32_SystemResources { get; set; }
		public DatoEquipo Win32_SystemServices { get; set; }
		public DatoEquipo Win32_SystemSetting { get; set; }
		public DatoEquipo Win32_SystemSlot { get; set; }
		public DatoEquipo Win32_SystemSystemDriver { get; set; }
		public DatoEquipo Win32_SystemTimeZone { get; set; }
		public DatoEquipo Win32_SystemUsers { get; set; }
		public DatoEquipo Win32_TapeDrive { get; set; }
		public DatoEquipo Win32_TemperatureProbe { get; set; }
		public DatoEquipo Win32_Thread { get; set; }
		public DatoEquipo Win32_TimeZone { get; set; }
		public DatoEquipo Win32_Trustee { get; set; }
		public DatoEquipo Win32_TypeLibraryAction { get; set; }
		public DatoEquipo Win32_UninterruptiblePowerSupply { get; set; }
		public DatoEquipo Win32_USBController { get; set; }
		public DatoEquipo Win32_USBControllerDevice { get; set; }
		public DatoEquipo Win32_UserAccount { get; set; }
		public DatoEquipo Win32_UserDesktop { get; set; }
		public DatoEquipo Win32_VideoConfiguration { get; set; }
		public DatoEquipo Win32_VideoController { get; set; }
		public DatoEquipo Win32_VideoSettings { get; set; }
		public DatoEquipo Win32_VoltageProbe { get; set; }
		public DatoEquipo Win32_WMIElementSetting { get; set; }
		/// <summary>
		/// New slots can be added as further DatoEquipo auto-properties with no other change to
		/// this class. Renaming or removing one breaks any code that sets or reads it by that name.
		/// </summary>
		public DatoEquipo Win32_WMISetting { get; set; }

	}

}
