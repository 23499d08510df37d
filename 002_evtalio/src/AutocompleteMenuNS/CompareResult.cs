/*
 * Three visibility outcomes an autocomplete item comparison can report.
 */
namespace AutocompleteMenuNS
{
  public enum CompareResult { Hidden, Visible, VisibleAndSelected }
}
