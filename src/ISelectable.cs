/*
 * Lets code tick or untick any row type through Selected.
 */
namespace DRAROTRO.HumanResources.SS2020.Entities
{
    public interface ISelectable
    {
        bool Selected { get; set; }
    }
}
