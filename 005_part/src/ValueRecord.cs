/// <summary>
/// Holds one value with its tag, modality and hit counts, and checks it against a filter record of
/// the same shape.
/// </summary>
public class ValueRecord
{
    public string Value; // value
    public string Modality; // modality
    public string Tag; // value identifier
    public int Hits; // amount of times this value is found
    public int HitsPercentage; // percentage of hits for all values
    
    
    public ValueRecord(string value, string tag, string modality, int hits, 
        int hitsPercentage)
    {
        this.Value = value.ToUpper();
        this.Tag = tag;
        this.Modality = modality;
        this.Hits = hits;
        this.HitsPercentage = hitsPercentage;
    }
    /// <summary>
    /// HitsPercentage stays 0 here, so Complies passes it only for filters at 0 or below.
    /// </summary>
    public ValueRecord(string value, string tag, string modality, 
        int hits)
    {
        this.Value = value.ToUpper();
        this.Tag = tag;
        this.Modality = modality;
        this.Hits = hits;
    }
    
    public bool Complies(ValueRecord filter)
    {
        // Both constructors upper-case Value, so a filter "head" matches "CT HEAD"; an empty
        // filter Value matches all.
        if (filter.Value == "" || this.Value.Contains(filter.Value)) {
            // Tag is never upper-cased, so this comparison is case-sensitive.
            if (this.Tag == filter.Tag) {
                if (this.Modality == filter.Modality || filter.Modality == "ALL") {
                    if (this.HitsPercentage >= filter.HitsPercentage) {
                        return true;
                    }
                }
            }
        }
        
        return false;
    }
}
