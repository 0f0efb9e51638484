namespace PriteZo.WELVANIX.Common.Library.Managers
{
    using System;
    using System.Collections.Generic;
    using Entities;
    using Office.WordAddIn.Library.Entities;

    /// <summary>
    /// The custom XML manager as the processors and connectors resolve it from the container.
    /// </summary>
    public interface ICustomXmlManager
    {
        List<ObjectivesEndpoints> TableDataMaster { get; set; }

        Variables Initialize(object sender, EventArgs e);

        string GetObjectiveEndpointsDataXml(object sender, EventArgs e);

        void OnControlEnter(object sender, EventArgs e);

        void OnControlExit(object sender, EventArgs e);

        List<LibraryTreeParent> UpdateLibraryTreeData(object sender, EventArgs e);
    }
}
