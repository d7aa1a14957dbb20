// Files outside the Utilities namespace name the constants as "Constants.Namespaces..." and
// "Constants.ContentTypes..." while importing only ...WordProcessingML.Utilities; this alias makes
// that name resolve to the Constants namespace in every file of the part.
global using Constants = BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities.Constants;
