/*
 * Plain data holder with public fields only. Dates are kept as strings and it has no behaviour.
 */
namespace DownloadReplay
{
    public class programme
    {
        public int id;
        public string titre;
        public string chaine;
        public string description;
        public string debut_date;
        public string fin_date;
        public int lenght;
        public string categorie;
    }
}
