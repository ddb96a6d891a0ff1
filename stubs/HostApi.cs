// Stand-in for the host application's managed API: the types and members that the module calls,
// holding fields by name and per-point values, with no rendering, server or user interface behind them.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LeicaGeosystems.ApiFramework.Core;
using LeicaGeosystems.ApiFramework.Properties;

namespace LeicaGeosystems.ApiFramework.Core
{
    public struct Identifier
    {
        readonly string name;
        Identifier(string name) { this.name = name; }
        public static explicit operator Identifier(string name) { return new Identifier(name); }
        public override string ToString() { return name; }
    }

    public class FieldDescription
    {
        public FieldDescription(string name) { Name = (Identifier)name; }
        public Identifier Name { get; }
    }

    // One field's values for a run of points, in an array of the field's element type.
    public class FieldBuffer
    {
        public FieldBuffer(FieldDescription field, Array data) { Field = field; Data = data; }
        public FieldDescription Field { get; }
        public Array Data { get; }
    }

    public class TypeInfo
    {
        readonly List<FieldDescription> fields = new List<FieldDescription>();
        public void AddField(FieldDescription field) { fields.Add(field); }
        public int GetIndexOfName(Identifier name) { return fields.FindIndex(f => f.Name.Equals(name)); }
    }

    public static class TypeInfoFactory
    {
        public static TypeInfo GetTypeInfo(Type type) { return new TypeInfo(); }
    }

    public class NVPrimitiveNamedValuesEx { }
    public class NVElementaryNamedValues : Dictionary<Identifier, object> { }
    public class NVElementaryNamedValuesEx : NVElementaryNamedValues
    {
        public void AddField(FieldDescription field, object value) { this[field.Name] = value; }
    }
}

namespace LeicaGeosystems.ApiFramework.Properties
{
    public interface IRPropertyContainer { }

    public class NVAggregateMemberSpecification
    {
        public IRPropertyContainer Container { get; set; }
        public NVElementaryNamedValues AggregatedProperties { get; set; }
    }

    public class LinkResolutionOptions
    {
        public bool NoImpliedExactMatch { get; set; }
    }

    public class NVLocationSearch : ICloneable
    {
        public LinkResolutionOptions LinkResolution { get; private set; } = new LinkResolutionOptions();
        public object Clone()
        {
            return new NVLocationSearch { LinkResolution = new LinkResolutionOptions { NoImpliedExactMatch = LinkResolution.NoImpliedExactMatch } };
        }
    }

    public static class LocationMappingRules1
    {
        public static readonly NVLocationSearch BasicRelativeLocationSearch = new NVLocationSearch();
    }

    public static class WellKnownFields
    {
        public static readonly FieldDescription LocationSearchOption = new FieldDescription("LocationSearchOption");
    }
}

namespace LeicaGeosystems.ApiFramework.Properties.Utilities
{
    // Containers by location. A relative search finds a container whose location ends with
    // "/key"; it takes an exact match of the key too unless NoImpliedExactMatch is set.
    public static class PropertyUtility
    {
        public static readonly Dictionary<string, IRPropertyContainer> Containers = new Dictionary<string, IRPropertyContainer>();

        public static IRPropertyContainer Open(string key) { return Containers[key]; }

        public static IRPropertyContainer Open(string key, NVElementaryNamedValuesEx options)
        {
            NVLocationSearch search = (NVLocationSearch)options[WellKnownFields.LocationSearchOption.Name];
            foreach (KeyValuePair<string, IRPropertyContainer> entry in Containers)
            {
                if (entry.Key.EndsWith("/" + key) || entry.Key == key && !search.LinkResolution.NoImpliedExactMatch)
                {
                    return entry.Value;
                }
            }
            return null;
        }
    }
}

namespace LeicaGeosystems.Toolkits.Rendering
{
    public interface IColorGenerator
    {
        TypeInfo ShadingType { get; }
        void GetColors(TypeInfo propType, IList<FieldBuffer> propertyBuffers, IList<FieldBuffer> rgbBuffer, int pointCount);
    }

    public static class PointCloudRendererFields
    {
        public static readonly FieldDescription RgbaColorProperty = new FieldDescription("PointCloudRenderer.RgbaColor");
        public static readonly FieldDescription Normal3UByteProperty = new FieldDescription("PointCloudRenderer.Normal3UByte");
    }

    public static class CyclonePointShader
    {
        public static readonly FieldDescription TagField = new FieldDescription("PointShader.Tag");
    }
}

namespace LeicaGeosystems.LinearAlgebra
{
    public struct Vector3D
    {
        public Vector3D(double x, double y, double z) { X = x; Y = y; Z = z; }
        public double X { get; }
        public double Y { get; }
        public double Z { get; }
    }

    public struct Matrix3x3
    {
        public Matrix3x3(Vector3D row0, Vector3D row1, Vector3D row2) { Row0 = row0; Row1 = row1; Row2 = row2; }
        public Vector3D Row0 { get; }
        public Vector3D Row1 { get; }
        public Vector3D Row2 { get; }
    }

    public struct Matrix3x4
    {
        public Matrix3x4(Matrix3x3 rotation, Vector3D translation) { Rotation = rotation; Translation = translation; }
        public Matrix3x3 Rotation { get; }
        public Vector3D Translation { get; }
    }
}

namespace LeicaGeosystems.Cyclone.ScriptEngine.Interface
{
    public interface IPyIO
    {
        void ClearConsole();
        void Break();
    }

    public class PyScriptRuntimeStatus { }
    public interface IPyScriptEngine { }
    public class PyPickRecord { }
    public class TargetMatcher { }
}

namespace LeicaGeosystems.Cyclone.ScriptEngine.Forms
{
    public class PyIOSimpleForm : Form
    {
        public enum InputMode { }
        public PyIOSimpleForm(InputMode mode, string prompt, LeicaGeosystems.Cyclone.ScriptEngine.Interface.PyScriptRuntimeStatus status) { Text = prompt; }
    }
}

namespace LeicaGeosystems.Exceptions
{
    public class ProcessStoppedException : Exception { }
}

namespace CsUtility
{
    public interface IProgressMonitorAdapter { }

    // The host's progress monitor, to which the module hands an adapter over its native updater.
    public interface IVProgressMonitor
    {
        void SetAdapter(IProgressMonitorAdapter adapter);
    }

    public static class ConnectionManager
    {
        public static bool IsShutDown { get; private set; }
        public static void ShutdownGlobalManager() { IsShutDown = true; }
    }
}

namespace LeicaGeosystems.PointCloudEngine
{
    // The host's local URL storage: what was destroyed or cleaned up last.
    public static unsafe class PceUtils
    {
        public static IntPtr DestroyedStorage { get; private set; }
        public static IntPtr CleanedConnection { get; private set; }
        public static void DestroyDatabaseLocalUrlStorage(ImpMachineLocation* location, ExtScanStorageTypeEnum type) { DestroyedStorage = (IntPtr)location; }
        public static void TryToCleanupUrls(ImpClientServerConnection* connection) { CleanedConnection = (IntPtr)connection; }
    }
}

namespace LeicaGeosystems.PointCloudEngine.PointClouds
{
    public interface IRProperties3D { }
    public class PhoenixPceUrlCache { }

    public class QueryPhasedCache<T>
    {
        public bool InQueryPass { get; private set; }
        public void BeginQueryPass() { InQueryPass = true; }
        public void EndQueryPass() { InQueryPass = false; }
    }
}

namespace LeicaGeosystems.PointCloudEngine.PointClouds.Visualization
{
    public interface IVisualizationManager { }
}

// Reads a filter setting from its XML: 0 when the XML is read, -1 when it is not.
public static unsafe class ZfsFilterReader
{
    public static int Read(string xml, ZfsFilterSetting* setting)
    {
        try
        {
            new System.Xml.XmlDocument().LoadXml(xml);
            return 0;
        }
        catch (System.Xml.XmlException)
        {
            return -1;
        }
    }
}

namespace clm_win32.services.sap
{
    // The licence portal's SOAP client; nothing here calls a server.
    [System.Web.Services.WebServiceBinding(Name = "ZFNOCLMService")]
    public class ZFNOCLMService : System.Web.Services.Protocols.SoapHttpClientProtocol
    {
        public ZFNOCLMService(string url, int timeout) { Url = url; Timeout = timeout; }
    }
}

namespace clm_win32.services.flexnet.LicenseService
{
    public class fulfillmentDataType { }
    public class getFulfillmentsQueryResponseType
    {
        public fulfillmentDataType[] responseData;
    }
}
