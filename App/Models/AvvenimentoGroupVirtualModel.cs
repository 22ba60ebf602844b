/*
 * Holds a SiglaSport string and nullable CodiceTipoScommessa together with a list of
 * AvvenimentoModel items.
 */
using System.Collections.Generic;
using SharedLayer.Models;

namespace App.Models
{
    public class AvvenimentoGroupVirtualModel
    {
        public string SiglaSport { get; set; }

        public int? CodiceTipoScommessa { get; set; }

        public List<AvvenimentoModel> Avvenimentos { get; set; }
    }
}
