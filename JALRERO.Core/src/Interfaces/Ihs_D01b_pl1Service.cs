/*
 * Declares the int-keyed service contract for hs_D01b_pl1 rows, adding bulk create, lookup and
 * delete by a D01bTS id, plus a HasData check.
 */
using System.Collections.Generic;
using JALRERO.Core.Domain;
using LORSANIA.Data;

namespace JALRERO.Core.Interfaces
{
  public interface Ihs_D01b_pl1Service:IBaseService<hs_D01b_pl1,int>
  {
      /// <summary>
      /// The D01bTS id is an int here but a string in the lookup and delete methods.
      /// </summary>
      void Create(int idD01bTS, List<hs_D01b_pl1> items);
      List<hs_D01b_pl1> GetByD01bTSId(string idD01bTS);
      void Delete_hs_D01bTS(string idD01bTS);
      bool HasData(string congTyID, string idKyKeKhai, string bieuMau);
  }
}
