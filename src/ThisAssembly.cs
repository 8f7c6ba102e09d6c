using System;

[System.CodeDom.Compiler.GeneratedCode("Nerdbank.GitVersioning.Tasks", "3.6.133.12845")]
[System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
internal static class ThisAssembly
{
    /// <summary>
    /// The version number for this assembly.
    /// </summary>
    internal const string AssemblyVersion = "4.0.0.0";

    /// <summary>
    /// The version number for this assembly, expressed as a string.
    /// </summary>
    internal const string AssemblyFileVersion = "4.0.369.25576";

    /// <summary>
    /// The version number for this assembly, including pre-release and git commit information.
    /// </summary>
    internal const string AssemblyInformationalVersion = "4.0.369+63e8b946c5";

    /// <summary>
    /// The title of this assembly.
    /// </summary>
    internal const string AssemblyTitle = "Aldavo.Labs.Data.GeostoreEntities";

    /// <summary>
    /// The name of this assembly.
    /// </summary>
    internal const string AssemblyName = "Aldavo.Labs.Data.GeostoreEntities";

    /// <summary>
    /// The root namespace as defined in the MSBuild project.
    /// </summary>
    internal const string RootNamespace = "Aldavo.Labs.Data.GeostoreEntities";

    /// <summary>
    /// The build configuration of this assembly.
    /// </summary>
    internal const string AssemblyConfiguration = "Release";

    /// <summary>
    /// Whether this release is publicly released or not.
    /// </summary>
    internal const bool IsPublicRelease = true;

    /// <summary>
    /// Whether this is a pre-release.
    /// </summary>
    internal const bool IsPrerelease = false;

    /// <summary>
    /// The Git source control commit ID for the repo at the time of build.
    /// </summary>
    internal const string GitCommitId = "63e8b946c5ed69d7e35324ed306dc1e99e52c9d1";

    /// <summary>
    /// The UTC time of the git commit.
    /// </summary>
    internal static readonly DateTime GitCommitDate = new DateTime(639003511600000000, DateTimeKind.Utc);
}
