/*
 * Updates chosen columns of rows described by an entidadeUCFaturamento, using MySQL commands
 * against the fat_BD connection. Each method follows the same path. It selects fat_BD, gets a
 * MySQL transaction manager from the factory, and appends column assignments to the shared vFILTER
 * string and match conditions to vAND. It then builds a command from QueryUpdate, binds the
 * entity's values as ?-named parameters and passes the command to the manager's Execute. The
 * methods differ in which columns they set and which keys they match, and Update_3 also picks its
 * column set from GRUPO.
 */
using dalmera.DAL.Conexao;
using dalmera.ENTIDADE;
using System;
using MySql.Data.MySqlClient;

namespace dalmera.DAL.Persistencia
{
    public partial class dalUCFaturamento
    {
        /// <summary>
        /// Sets the address columns from the entity. The new CODEND value comes from
        /// CODEND_ENTREGA, while the row is matched on the current CODEND plus CONS_ID, UNID_ID,
        /// ZONA, LIVRO and CONTA.
        /// </summary>
        public void Update(entidadeUCFaturamento objUCFaturamento)
        {
            // Declared outside the try so the finally block can dispose it even when building or
            // executing the command throws.
            MySqlCommand myCommand = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {

                ConexaoBD conexaoBD = new ConexaoBD();
                // The connection is selected before the transaction manager is requested, and
                // every method here keeps that order.
                conexaoBD.SetarConexaoBanco(TipoBDConexao.fat_BD);
                // The using block disposes the manager as soon as Execute returns or throws.
                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // Each assignment ends with a comma except the last, so the seven pieces join
                    // into one comma-separated list of the form COLUMN = ?PARAM. Adding a column
                    // means putting its comma on the line before it.
                    vFILTER += "CODEND   = ?CODENDNEW , ";
                    vFILTER += "UF       = ?UF , ";
                    vFILTER += "CEP      = ?CEP , ";         
                    vFILTER += "CIDADE   = ?CIDADE , ";         
                    vFILTER += "DISTRITO = ?DISTRITO , ";         
                    vFILTER += "BAIRRO   = ?BAIRRO , ";         
                    vFILTER += "END      = ?END  ";

                    
                    // Each condition starts with AND and ends with a space. The pieces can
                    // therefore be appended directly after an existing condition, and further
                    // pieces can follow them.
                    vAND += "AND CODEND   = ?CODEND  ";
                    vAND += "AND CONS_ID  = ?CONS_ID ";
                    vAND += "AND UNID_ID  = ?UNID_ID ";
                    vAND += "AND ZONA     = ?ZONA ";
                    vAND += "AND LIVRO    = ?LIVRO ";
                    vAND += "AND CONTA    = ?CONTA ";                 

                    // QueryUpdate is read only after vFILTER and vAND have been extended, so the
                    // fragments above must be appended before this line.
                    myCommand = new MySqlCommand(QueryUpdate);
                    // CODENDNEW is bound to CODEND_ENTREGA, not CODEND, so for example a delivery
                    // code of "r12a" is stored in CODEND as "R12A". If a property used with
                    // ToString here or below is null, a NullReferenceException is thrown before
                    // anything runs.
                    myCommand.Parameters.AddWithValue("?CODENDNEW", objUCFaturamento.CODEND_ENTREGA.ToString().ToUpper());
                    myCommand.Parameters.AddWithValue("?UF", objUCFaturamento.UF.ToString().ToUpper());
                    myCommand.Parameters.AddWithValue("?CEP", objUCFaturamento.CEP.ToString().ToUpper());
                    myCommand.Parameters.AddWithValue("?CIDADE", objUCFaturamento.CIDADE.ToString().ToUpper());              
                    myCommand.Parameters.AddWithValue("?DISTRITO", objUCFaturamento.DISTRITO.ToString().ToUpper());                
                    myCommand.Parameters.AddWithValue("?BAIRRO", objUCFaturamento.BAIRRO.ToString().ToUpper());               
                    myCommand.Parameters.AddWithValue("?END", objUCFaturamento.END.ToString().ToUpper());  

                    // The old CODEND goes into the match condition under a different parameter
                    // name from the new value, so both can appear in one statement.
                    myCommand.Parameters.AddWithValue("?CODEND", objUCFaturamento.CODEND.ToString().ToUpper());
                    // CONS_ID and UNID_ID are bound as they are, without text conversion, so their
                    // parameter type follows the entity property's type.
                    myCommand.Parameters.AddWithValue("?CONS_ID", objUCFaturamento.CONS_ID);
                    myCommand.Parameters.AddWithValue("?UNID_ID", objUCFaturamento.UNID_ID);
                    myCommand.Parameters.AddWithValue("?ZONA", objUCFaturamento.ZONA.ToString().ToUpper());
                    myCommand.Parameters.AddWithValue("?LIVRO", objUCFaturamento.LIVRO.ToString().ToUpper());
                    myCommand.Parameters.AddWithValue("?CONTA", objUCFaturamento.CONTA.ToString().ToUpper());




                    // The command is run through the manager rather than on a connection of its
                    // own.
                    gerenciador.Execute(myCommand);
                }

            }
            catch (Exception)
            {
                // Rethrowing with a bare throw keeps the original stack trace for the caller.
                throw;
            }
            finally
            {
                // The command is disposed on success and on failure.
                if (myCommand != null) myCommand.Dispose();
            }
        }

        /// <summary>
        /// Mirror of Update for the delivery address. It sets the _ENTREGA columns, takes the new
        /// CODEND_ENTREGA from CODEND, and matches on the current CODEND_ENTREGA plus CONS_ID,
        /// UNID_ID, ZONA, LIVRO and CONTA.
        /// </summary>
        public void Update_1(entidadeUCFaturamento objUCFaturamento)
        {
            MySqlCommand myCommand = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {

                ConexaoBD conexaoBD = new ConexaoBD();
                conexaoBD.SetarConexaoBanco(TipoBDConexao.fat_BD);
                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // CODEND_ENTREGANEW is kept apart from CODEND_ENTREGA because the same column
                    // is both assigned and matched in one statement.
                    vFILTER += "CODEND_ENTREGA   = ?CODEND_ENTREGANEW , ";
                    vFILTER += "UF_ENTREGA       = ?UF_ENTREGA , ";
                    vFILTER += "CEP_ENTREGA      = ?CEP_ENTREGA , ";
                    vFILTER += "CID_ENTREGA   = ?CID_ENTREGA , ";
                    vFILTER += "DIS_ENTREGA = ?DIS_ENTREGA , ";
                    vFILTER += "BAI_ENTREGA   = ?BAI_ENTREGA , ";
                    vFILTER += "END_ENTREGA      = ?END_ENTREGA ";


                    vAND += "AND CODEND_ENTREGA   = ?CODEND_ENTREGA  ";
                    vAND += "AND CONS_ID  = ?CONS_ID ";
                    vAND += "AND UNID_ID  = ?UNID_ID ";
                    vAND += "AND ZONA     = ?ZONA ";
                    vAND += "AND LIVRO    = ?LIVRO ";
                    // Unlike the other conditions, this last one has no trailing space.
                    vAND += "AND CONTA    = ?CONTA";

                    myCommand = new MySqlCommand(QueryUpdate);
                    // The value written to CODEND_ENTREGA is the entity's CODEND, the reverse of
                    // the mapping in Update.
                    myCommand.Parameters.AddWithValue("?CODEND_ENTREGANEW", objUCFaturamento.CODEND.ToString().ToUpper());
                    myCommand.Parameters.AddWithValue("?UF_ENTREGA", objUCFaturamento.UF_ENTREGA.ToString().ToUpper());
                    myCommand.Parameters.AddWithValue("?CEP_ENTREGA", objUCFaturamento.CEP_ENTREGA.ToString().ToUpper());
                    myCommand.Parameters.AddWithValue("?CID_ENTREGA", objUCFaturamento.CID_ENTREGA.ToString().ToUpper());
                    myCommand.Parameters.AddWithValue("?DIS_ENTREGA", objUCFaturamento.DIS_ENTREGA.ToString().ToUpper());
                    myCommand.Parameters.AddWithValue("?BAI_ENTREGA", objUCFaturamento.BAI_ENTREGA.ToString().ToUpper());
                    myCommand.Parameters.AddWithValue("?END_ENTREGA", objUCFaturamento.END_ENTREGA.ToString().ToUpper());

                    // The current delivery code identifies the row to change.
                    myCommand.Parameters.AddWithValue("?CODEND_ENTREGA", objUCFaturamento.CODEND_ENTREGA.ToString().ToUpper());
                    myCommand.Parameters.AddWithValue("?CONS_ID", objUCFaturamento.CONS_ID);
                    myCommand.Parameters.AddWithValue("?UNID_ID", objUCFaturamento.UNID_ID);
                    myCommand.Parameters.AddWithValue("?ZONA", objUCFaturamento.ZONA.ToString().ToUpper());
                    myCommand.Parameters.AddWithValue("?LIVRO", objUCFaturamento.LIVRO.ToString().ToUpper());
                    myCommand.Parameters.AddWithValue("?CONTA", objUCFaturamento.CONTA.ToString().ToUpper());




                    gerenciador.Execute(myCommand);
                }

            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                if (myCommand != null) myCommand.Dispose();
            }
        }

        /// <summary>
        /// Sets REGIAO on every row that matches ZONA, LIVRO and CONTA. CONS_ID and UNID_ID are not
        /// used, so more than one row can be changed.
        /// </summary>
        public void Update_2(entidadeUCFaturamento objUCFaturamento)
        {
            MySqlCommand myCommand = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {    

                ConexaoBD conexaoBD = new ConexaoBD();
                conexaoBD.SetarConexaoBanco(TipoBDConexao.fat_BD);
                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // A single assignment needs no comma.
                    vFILTER += "REGIAO = ?REGIAO ";
      
                    vAND += "AND ZONA   = ?ZONA ";
                    vAND += "AND LIVRO  = ?LIVRO ";
                    vAND += "AND CONTA  = ?CONTA ";             

                    myCommand = new MySqlCommand(QueryUpdate);
                    // REGIAO is upper-cased, so "norte" is stored as "NORTE".
                    myCommand.Parameters.AddWithValue("?REGIAO", objUCFaturamento.REGIAO.ToString().ToUpper());
                   
                    myCommand.Parameters.AddWithValue("?ZONA", objUCFaturamento.ZONA.ToString().ToUpper());
                    myCommand.Parameters.AddWithValue("?LIVRO", objUCFaturamento.LIVRO.ToString().ToUpper());
                    myCommand.Parameters.AddWithValue("?CONTA", objUCFaturamento.CONTA.ToString().ToUpper());

                    gerenciador.Execute(myCommand);
                }

            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                if (myCommand != null) myCommand.Dispose();
            }
        }

        /// <summary>
        /// Updates meter columns, and GRUPO decides which ones. "A" writes the INSTAL-to-FASELIG
        /// group and the ELETR, MEDKW and constant columns, while "B" writes the same first six
        /// plus NUM, MEDKVARH and CONST. Both match on IDMEDIDOR.
        /// </summary>
        public void Update_3(entidadeUCFaturamento objUCFaturamento)
        {
            MySqlCommand myCommand = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {

                ConexaoBD conexaoBD = new ConexaoBD();
                conexaoBD.SetarConexaoBanco(TipoBDConexao.fat_BD);
                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {

                    // The string comparison is exact and case-sensitive, so "a" does not select
                    // this branch.
                    if (objUCFaturamento.GRUPO == "A")
                    {
                        vFILTER += "INSTAL       = ?INSTAL ,";
                        vFILTER += "MARCA = ?MARCA ,";
                        vFILTER += "MODELO =  ?MODELO ,";
                        vFILTER += "DISJUNTOR  = ?DISJUNTOR ,";
                        vFILTER += "FASELIG    = ?FASELIG ,";
                        vFILTER += "IDTIPO_MEDIDOR = ?IDTIPO_MEDIDOR ,";
                        vFILTER += "ELETR            = ?ELETR ,";
                        vFILTER += "MEDKW            = ?MEDKW ,";
                        vFILTER += "MEDKVARK          = ?MEDKVARK ,";
                        vFILTER += "CONST_CONSUMO     = ?CONST_CONSUMO ,";
                        vFILTER += "CONST_DEMANDA     = ?CONST_DEMANDA ,";
                        vFILTER += "CONST_KVARH       = ?CONST_KVARH ,";
                        vFILTER += "CONST_CONS_P     = ?CONST_CONS_P ,";
                        vFILTER += "CONST_CONS_FP    = ?CONST_CONS_FP ,";
                        // CONST_DEMANDA is assigned a second time here, and its parameter is bound
                        // once below.
                        vFILTER += "CONST_DEMANDA     = ?CONST_DEMANDA ,";
                        vFILTER += "CONST_DEMANDA_FP  = ?CONST_DEMANDA_FP ,";
                        vFILTER += "CONST_KVARH_P     = ?CONST_KVARH_P ,";
                        vFILTER += "CONST_KVARH_FP    = ?CONST_KVARH_FP ";


                        // Only IDMEDIDOR is matched in this branch. No unit or account keys are
                        // added.
                        vAND += "AND IDMEDIDOR =  ?IDMEDIDOR ";

                    }
                    else if(objUCFaturamento.GRUPO == "B")
                    {
                        vFILTER += "INSTAL       = ?INSTAL ,";
                        vFILTER += "MARCA = ?MARCA ,";
                        vFILTER += "MODELO =  ?MODELO ,";
                        vFILTER += "DISJUNTOR  = ?DISJUNTOR ,";
                        vFILTER += "FASELIG    = ?FASELIG ,";
                        vFILTER += "IDTIPO_MEDIDOR = ?IDTIPO_MEDIDOR ,";
                        vFILTER += "NUM            = ?NUM ,";
                        vFILTER += "MEDKVARH            = ?MEDKVARH ,";
                        // The last assignment of the B set has no comma, which ends the list.
                        vFILTER += "CONST          = ?CONST ";
                      

                        vAND += "AND IDMEDIDOR =  ?IDMEDIDOR ";
                    }

                    // When GRUPO is neither "A" nor "B", nothing is appended and no parameters are
                    // bound, yet the command is still built from QueryUpdate and executed.
                    myCommand = new MySqlCommand(QueryUpdate);

                    // This repeats the GRUPO test above, so the parameters bound always match the
                    // fragments appended for the same group.
                    if (objUCFaturamento.GRUPO == "A")
                    {
                        myCommand.Parameters.AddWithValue("?INSTAL", objUCFaturamento.INSTAL.ToString().ToUpper());
                        myCommand.Parameters.AddWithValue("?MARCA", objUCFaturamento.MARCA.ToString().ToUpper());
                        myCommand.Parameters.AddWithValue("?MODELO", objUCFaturamento.MODELO.ToString().ToUpper());
                        myCommand.Parameters.AddWithValue("?DISJUNTOR", objUCFaturamento.DISJUNTOR.ToString().ToUpper());
                        myCommand.Parameters.AddWithValue("?FASELIG", objUCFaturamento.FASELIG.ToString().ToUpper());
                        // IDTIPO_MEDIDOR, MEDKW, MEDKVARK and the CONST_ values are bound without
                        // ToString or ToUpper, so their parameter types follow the entity's
                        // properties.
                        myCommand.Parameters.AddWithValue("?IDTIPO_MEDIDOR", objUCFaturamento.IDTIPO_MEDIDOR);
                        myCommand.Parameters.AddWithValue("?ELETR", objUCFaturamento.ELETR.ToString().ToUpper());
                        myCommand.Parameters.AddWithValue("?MEDKW", objUCFaturamento.MEDKW);
                        myCommand.Parameters.AddWithValue("?MEDKVARK", objUCFaturamento.MEDKVARK);
                        myCommand.Parameters.AddWithValue("?CONST_CONSUMO", objUCFaturamento.CONST_CONSUMO);
                        myCommand.Parameters.AddWithValue("?CONST_DEMANDA", objUCFaturamento.CONST_DEMANDA);
                        myCommand.Parameters.AddWithValue("?CONST_KVARH", objUCFaturamento.CONST_KVARH);
                        myCommand.Parameters.AddWithValue("?CONST_CONS_P", objUCFaturamento.CONST_CONS_P);
                        myCommand.Parameters.AddWithValue("?CONST_CONS_FP", objUCFaturamento.CONST_CONS_FP);
                        myCommand.Parameters.AddWithValue("?CONST_DEMANDA_FP", objUCFaturamento.CONST_DEMANDA_FP);
                        myCommand.Parameters.AddWithValue("?CONST_KVARH_P", objUCFaturamento.CONST_KVARH_P);
                        myCommand.Parameters.AddWithValue("?CONST_KVARH_FP", objUCFaturamento.CONST_KVARH_FP);
                        myCommand.Parameters.AddWithValue("?IDMEDIDOR", objUCFaturamento.IDMEDIDOR);




                    }

                    else if (objUCFaturamento.GRUPO == "B")
                    {
                        myCommand.Parameters.AddWithValue("?INSTAL", objUCFaturamento.INSTAL.ToString().ToUpper());
                        myCommand.Parameters.AddWithValue("?MARCA", objUCFaturamento.MARCA.ToString().ToUpper());
                        myCommand.Parameters.AddWithValue("?MODELO", objUCFaturamento.MODELO.ToString().ToUpper());
                        myCommand.Parameters.AddWithValue("?DISJUNTOR", objUCFaturamento.DISJUNTOR.ToString().ToUpper());
                        myCommand.Parameters.AddWithValue("?FASELIG", objUCFaturamento.FASELIG.ToString().ToUpper());
                        myCommand.Parameters.AddWithValue("?IDTIPO_MEDIDOR", objUCFaturamento.IDTIPO_MEDIDOR);
                        // In group B, NUM and MEDKVARH go through ToString and ToUpper, whereas
                        // group A binds MEDKW and MEDKVARK as they are.
                        myCommand.Parameters.AddWithValue("?NUM", objUCFaturamento.NUM.ToString().ToUpper());
                        myCommand.Parameters.AddWithValue("?MEDKVARH", objUCFaturamento.MEDKVARH.ToString().ToUpper());
                        // CONST is bound as it is, like the group A constants.
                        myCommand.Parameters.AddWithValue("?CONST", objUCFaturamento.CONST);                        
                        myCommand.Parameters.AddWithValue("?IDMEDIDOR", objUCFaturamento.IDMEDIDOR);
                    }

                    // Runs whatever command was built for the chosen branch.
                    gerenciador.Execute(myCommand);
                }

            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                if (myCommand != null) myCommand.Dispose();
            }
        }

        /// <summary>
        /// Sets CARGA on all rows with the given UNID_ID.
        /// </summary>
        public void Update_4(entidadeUCFaturamento objUCFaturamento)
        {
            MySqlCommand myCommand = null;
            IGerenciadorTransacao gerenciador = null;

            try
            {

                ConexaoBD conexaoBD = new ConexaoBD();
                conexaoBD.SetarConexaoBanco(TipoBDConexao.fat_BD);
                using (gerenciador = FabricaGerenciadorTransacao.GetGerenciador(TipoBDGerenciador.MySql))
                {
                    // One assignment and one condition, each ending with a space like the other
                    // fragments.
                    vFILTER += "CARGA   = ?CARGA ";
                    vAND += "AND UNID_ID =  ?UNID_ID ";

                    myCommand = new MySqlCommand(QueryUpdate);
                    // CARGA is bound without conversion, so its parameter type follows the entity
                    // property.
                    myCommand.Parameters.AddWithValue("?CARGA", objUCFaturamento.CARGA);

                    myCommand.Parameters.AddWithValue("?UNID_ID", objUCFaturamento.UNID_ID);
                    // As in the other methods, a failure here propagates to the caller after the
                    // command is disposed.
                    gerenciador.Execute(myCommand);
                }

            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                if (myCommand != null) myCommand.Dispose();
            }
        }
    }
}
