/*
 * Is itself a List of AvvenimentoModel, filled from the given list, plus a DataRaggruppamento
 * label string.
 */
using System;
using System.Collections.Generic;

using SharedLayer.Models;

namespace App.Models
{
    public class AvvenimentoGroupModel : List<AvvenimentoModel>
    {
        public string DataRaggruppamento { get; set; }

        /// <summary>
        /// A null models list makes the List base constructor throw before the try block runs, so
        /// App.ManageException never sees it.
        /// </summary>
        public AvvenimentoGroupModel(string dataRaggruppamento, List<AvvenimentoModel> models) : base(models)
        {
            try
            {
                DataRaggruppamento = dataRaggruppamento;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
