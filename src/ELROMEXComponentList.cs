using System.Collections.Generic;

namespace uk.co.RenbeFen
{
    /// <summary>
    /// Components of a report gathered by kind (check sheet items, diagrams, signatures, terms,
    /// SQL).
    /// </summary>
    public class ELROMEXComponentList : List<ELROMEXComponent>
    {
    }
}
