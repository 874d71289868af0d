/*
 * Keeps one lazily created registry of exporters, seeded with text, CSV and JCampDx exporters, and
 * finds an exporter by name.
 */
using System.Collections.Generic;

namespace MELRERO.Export
{
    public class ExportManager
    {
        private List<IExporter> _Exporters;
        private static ExportManager _Instance;
        private ExportManager()
        {
            _Exporters = new List<IExporter>();
            _Exporters.Add(new TxtExporter());
            _Exporters.Add(new CsvExporter());
            _Exporters.Add(new JCampDx());
        }

        public static ExportManager Instance
        {
            get
            {
                // The manager and its default exporters are built on first access.
                if (_Instance == null)
                {
                    _Instance = new ExportManager();
                }
                return _Instance;
            }
        }

        public IExporter FindByName(string name)
        {
            // Finds the first exporter whose Name matches exactly (case-sensitive); returns null
            // if none match.
            return _Exporters.Find(delegate (IExporter e) { return e.Name == name; });
        }

        public List<IExporter> Exporters
        {
            get { return _Exporters; }
            // Replacing the list changes what FindByName searches.
            set { _Exporters = value; }
        }
    }
}
