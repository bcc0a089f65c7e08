/*
 * Thin pass-through that adds, updates and deletes Belrator_PromoRule_list records through the DAL
 * class of the same name, which is created once in the constructor.
 */
using RenrevexDAL;

namespace IxmeRio
{
    /// <summary>
    /// Belrator_PromoRule_list
    /// </summary>
    public class Belrator_PromoRule_list
    {
        private readonly RenrevexDAL.Belrator_PromoRule_list dal;

        public Belrator_PromoRule_list()
        {
            dal =new RenrevexDAL.Belrator_PromoRule_list();
        }

        /// <summary>
        /// Add and update return the DAL's int unchanged, while Delete returns a bool, so callers
        /// test the results differently.
        /// </summary>
        public int Add_Belrator_PromoRule_list(Model.Belrator_PromoRule_list model)
        {
            return dal.Add_Belrator_PromoRule_list(model);
        }

        /// <summary>
        /// Nub is a string key here, unlike the int Nub taken by the SignCount and Signing
        /// wrappers.
        /// </summary>
        public bool Delete(string Nub)
        {

            return dal.Delete(Nub);
        }

        public int update_Belrator_PromoRule_list(Model.Belrator_PromoRule_list model)
        {
            return dal.update_Belrator_PromoRule_list(model);
        }


    }
}
