using System.Windows;

// Theme styles (CustomButton, SimpleImageButton, NineGridImage, CustomSearchTextBox) are read from
// Themes/Generic.xaml in this assembly; there are no per-theme dictionaries.
[assembly: ThemeInfo(ResourceDictionaryLocation.None, ResourceDictionaryLocation.SourceAssembly)]
