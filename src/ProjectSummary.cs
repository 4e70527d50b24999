/*
 * Serializable summary of a project: its ID, its integration level, its organization and core
 * organization IDs, and its provider settings in a ProjectProviderConfiguration.
 * GameGrowthConfigurationAsset keeps one of these.
 */
using System;
using UnityEngine.Serialization;

namespace UnityEngine.GameGrowth
{
    [Serializable]
    public class ProjectSummary
    {
        [HideInInspector]
        public string projectId;

        [HideInInspector]
        public string integrationLevel;

        [HideInInspector]
        public string organizationId;

        [HideInInspector]
        public string coreOrganizationId;

        [HideInInspector]
        public ProjectProviderConfiguration providers;

        public ProjectSummary() { }

        public ProjectSummary(string projectId, string integrationLevel, string organizationId, string coreOrganizationId, ProjectProviderConfiguration providers)
        {
            this.projectId = projectId;
            this.integrationLevel = integrationLevel;
            this.organizationId = organizationId;
            this.providers = providers;
            this.coreOrganizationId = coreOrganizationId;
        }

        /// <summary>
        /// Only the project ID and the organization ID have labels here.
        /// </summary>
        public static readonly string k_InspectorProjectIdLabel = "Project ID";
        public static readonly string k_InspectorOrganizationIdLabel = "Organization ID";
    }
}
