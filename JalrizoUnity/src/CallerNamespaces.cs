// The platform callers are loaded by assembly name at run time; their namespaces are declared
// here so that the imports of AndroidJalriZo and IOSJalriZo resolve.
namespace Jalrizo.Unity.Android { }
namespace Jalrizo.Unity.IOS { }
