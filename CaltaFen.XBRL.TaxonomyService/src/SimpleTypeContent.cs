/*
 * Abstract common base of the restriction, union and list simple-type contents.
 */
using System;

namespace CaltaFen.XBRL.TaxonomyService
{
    [Serializable]
    public abstract class SimpleTypeContent : Annotated
    {

        protected SimpleTypeContent()
        {
        }
    }
}
