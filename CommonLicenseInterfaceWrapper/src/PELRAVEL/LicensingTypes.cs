namespace PELRAVEL
{
// CLASS FeatureInfoCount
public class FeatureInfoCount
{
 public string featureName;
 public string featureVersion;
 public int featureCount;
 public int featureAvailableCount;
 public int featureOverageCount;
}

// CLASS Entry: a device registered against an activation id
public class Entry
{
 public string deviceId;
}

// Result of the last call of a CommonClientLicensingInterface
public enum CllCode
{
 /// <summary>
 /// Error() casts the native result straight to this enum; the members after noError take 1 to 5 in
 /// order.
 /// </summary>
 noError = 0,
 invalidInput,
 loginErr,
 serverError,
 oldEntitlementErr,
 featureNotFound
}

// How the server's certificate is checked
public enum SSLTypeCode
{
 noSSL = 0,
 caRequired,
 pinnedOrCARequired
}
}
