/*
 * Holds a nullable CodiceDisciplina alongside a list of AvvenimentoModel items, both settable.
 */
using System.Collections.Generic;

using SharedLayer.Models;

namespace App.Models
{
    public class AvvenimentoGroupLiveModel
    {
        public int? CodiceDisciplina { get; set; }

        public List<AvvenimentoModel> Avvenimentos { get; set; }
    }
}
