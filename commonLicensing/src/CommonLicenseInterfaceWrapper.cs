// The wrapper assembly CommonLicenseInterfaceWrapper (004) keeps its types in the namespace PELRAVEL.
global using CommonLicenseInterfaceWrapper = PELRAVEL;
