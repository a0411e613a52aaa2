-- Default data for the background-service stand-in (stubs/service.py): a registered device with
-- NO licence level (LicenseLevel absent), so the program's licence checks stay in force.
-- Each "-- NAME.db" line starts a section; its statements run against that database in one
-- transaction. Flags and numbers are integer literals; times are Unix seconds (UTC).

-- config.db
INSERT OR REPLACE INTO general (key, value) VALUES
  ('TenantName', 'Example Tenant'),
  ('TenantID', '100200'),
  ('DeviceID', 'DEV-0001'),
  ('InstallToken', 'example-install-token'),
  ('PolicyName', 'Default Policy'),
  ('TopLevelClientError', 0),
  ('ConsoleOffline', 0),
  ('WebsocketConnected', 1),
  ('FailedRegister', 0),
  ('LicenseExpiration', 4102444800),
  ('LastPolicyUpdateTime', 1765000000),
  ('BaseUri', 'https://console.example.com'),
  ('ConsoleUrl', 'https://console.example.com'),
  ('EnforcedUtms', ''),
  ('IsUpdating', 0),
  ('IsMigrating', 0),
  ('ThreatProtectionRebootNeed', 0),
  ('ThreatProtectionUninstallRebootNeed', 0);

-- agents.db
INSERT OR REPLACE INTO general (key, value) VALUES
  ('EnforcedSentinelOneNextGenAVAgent', '1.0.0.1'),
  ('NextGenAvInstalled', 1),
  ('NextGenDeviceID', 'AGENT-0001'),
  ('NextGenAvEnforcedSecurity', 1),
  ('NextGenAvRunning', 1),
  ('NextGenAvDisabled', 0),
  ('NextGenAvSelfProtection', 1),
  ('NextGenAvActiveThreat', 1),
  ('NextGenAvNetworkQuarantine', 0),
  ('NextGenAvGuidInvalid', 0),
  ('NextGenAvPackageDownloading', 0),
  ('NextGenAvUpgrading', 0),
  ('MitigationMode', 'protect'),
  ('MitigationModeSuspicious', 'detect'),
  ('NextGenAvPolicyName', 'Default Threat Policy'),
  ('NextGenAvPolicyTS', 1765000000),
  ('NextGenAvPolicy', '{"agentPolicySettings":{"captureAtp":{"threats":{"enabled":true,"maliciousVerdict":"quarantine","notMaliciousVerdict":"detect","undeterminedVerdict":"detect"},"suspicious":{"enabled":true,"maliciousVerdict":"markAsThreat","notMaliciousVerdict":"markAsBenign","undeterminedVerdict":"quarantine","markAsBenign":false,"markAsThreat":true}}}}'),
  ('NextGenAvLastStartScanTime', 1765000000),
  ('NextGenAvLastStopScanTime', 1765000600),
  ('NextGenAvLastScanStatus', 'Completed'),
  ('TopLevelSSLError', 0),
  ('SSLCertNameList', 'Example Root CA'),
  ('SSLCertUpdateTS', '1765000000'),
  ('SSLPolicyName', 'Default SSL Policy'),
  ('SSLPolicyTS', 1765000000),
  ('SSLPolicyID', 'ssl-1'),
  ('SSLPolicy', '{"agentPolicySettings":{"certificates":[{"name":"Example Root CA","validTo":1952715044,"issuer":{"CN":"Example Root CA"},"issuerStr":"CN=Example Root CA","subjectStr":"CN=Example Root CA","pemData":"-----BEGIN CERTIFICATE-----\nMIIBiDCCAS+gAwIBAgIUJwJW5Yf+yUyuTKWH4bAmWhy2yZ8wCgYIKoZIzj0EAwIw\nGjEYMBYGA1UEAwwPRXhhbXBsZSBSb290IENBMB4XDTI2MTIxMzIwNTA0NFoXDTMx\nMTExNzIwNTA0NFowGjEYMBYGA1UEAwwPRXhhbXBsZSBSb290IENBMFkwEwYHKoZI\nzj0CAQYIKoZIzj0DAQcDQgAEw1f5Yk1GYVkRBPnfnzLgZNsGvhsBsbzhyEkyWVrh\nUf8qeVxoE84ghdLoDaOP4rG36VJx02OI1S0RYX6OJqoBzKNTMFEwHQYDVR0OBBYE\nFMASFNOP4hLQ9AEPhD09uYeARePVMB8GA1UdIwQYMBaAFMASFNOP4hLQ9AEPhD09\nuYeARePVMA8GA1UdEwEB/wQFMAMBAf8wCgYIKoZIzj0EAwIDRwAwRAIgJPTc3hT6\nUm6jJDbX1bOaRE6zY4On5DRi5XmeJG9SIygCIDitZdlq1LsGB4JU2XmodsyqmvHF\nOJcKz3o+6JOVI5Vz\n-----END CERTIFICATE-----\n"}]}}'),
  ('WebCFCPolicyName', 'Default Web Policy'),
  ('WebCFCPolicyFilter', ''),
  ('WebCFCSafeSearchEnabled', 1),
  ('CFCPolicyTS', 1765000000),
  ('CurrentFirewallSN', '');

-- threats.db
INSERT OR REPLACE INTO threats (ID, json) VALUES
  ('t1', '{"display_name":"Example.Trojan"}'),
  ('t2', '{"display_name":"Example.Adware"}');
INSERT OR REPLACE INTO actions (id, threatId, file, time, action, status, result) VALUES
  (1, 't1', 'C:\Users\demo\Downloads\invoice.exe', '2025-12-01 09:15:00', 10, 0, ''),
  (2, 't2', 'C:\Users\demo\AppData\Local\Temp\setup.exe', '2025-12-02 14:30:00', 1, 0, '');

-- cfcevents.db
INSERT OR REPLACE INTO cfe_events (ID, Time, Policy, Reason, strData, scheme, Domain, Path, Process, User, Blocked, PolicyId) VALUES
  (1, 1764600000, 'Default Web Policy', 1, 'blocked.example.com', 'https', 'blocked.example.com', '/', 'browser.exe', 'demo', 1, '1'),
  (2, 1764700000, 'Default Web Policy', 6, '', 'http', 'malware.example.net', '/download', 'browser.exe', 'demo', 1, '2345678910');
