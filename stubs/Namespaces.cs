// Stand-in for the rest of the host's managed API: namespaces that the module imports and takes
// nothing from, each declared with one empty type so that it exists.
namespace LeicaGeosystems.ApiFramework { class Namespace { } }
namespace LeicaGeosystems.ApiFramework.DataManagement { class Namespace { } }
namespace LeicaGeosystems.ApiFramework.PointClouds { class Namespace { } }
namespace LeicaGeosystems.ApiFramework.Servers { class Namespace { } }
namespace LeicaGeosystems.ApiFramework.Visualizations.Styles { class Namespace { } }
namespace LeicaGeosystems.Cyclone.ScriptEngine { class Namespace { } }
namespace LeicaGeosystems.Cyclone.ScriptEngine.Geom { class Namespace { } }
namespace LeicaGeosystems.Geometry { class Namespace { } }
namespace LeicaGeosystems.Licensing { class Namespace { } }
namespace LeicaGeosystems.PointCloudEngine.Analyses.PointCloudObjectExtraction { class Namespace { } }
namespace LeicaGeosystems.PointCloudEngine.Analyses.TargetFinder { class Namespace { } }
namespace LeicaGeosystems.PointCloudEngine.Codecs.Categorization.Client { class Namespace { } }
namespace LeicaGeosystems.PointCloudEngine.Codecs.Jt.Client { class Namespace { } }
namespace LeicaGeosystems.PointCloudEngine.Codecs.Lss.Client { class Namespace { } }
namespace LeicaGeosystems.PointCloudEngine.Codecs.ModelServerAccess { class Namespace { } }
namespace LeicaGeosystems.PointCloudEngine.Codecs.Pcs.Client { class Namespace { } }
namespace LeicaGeosystems.PointCloudEngine.Codecs.Ptb.Client { class Namespace { } }
namespace LeicaGeosystems.PointCloudEngine.Codecs.Util.Client { class Namespace { } }
namespace LeicaGeosystems.PointCloudEngine.CoreData { class Namespace { } }
namespace LeicaGeosystems.PointCloudEngine.MultiDimension { class Namespace { } }
namespace LeicaGeosystems.PointCloudEngine.PrivateConverters { class Namespace { } }
namespace LeicaGeosystems.PointCloudEngine.SpatialStructure { class Namespace { } }
namespace LeicaGeosystems.PrivateUtilities { class Namespace { } }
namespace LeicaGeosystems.PrivateUtilities.DataCollection { class Namespace { } }
namespace LeicaGeosystems.SDK.Registration { class Namespace { } }
namespace LeicaGeosystems.Toolkits.Rendering.OpenGL { class Namespace { } }
