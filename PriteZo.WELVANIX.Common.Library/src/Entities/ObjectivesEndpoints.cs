/*
 * Describes an objective control that owns its endpoints. The constructor starts the list empty,
 * so Endpoints is not null unless it is reassigned. ToString reports only how many endpoints there
 * are.
 */
using System;
using System.Collections.Generic;

namespace PriteZo.WELVANIX.Common.Library.Entities
{
    public class ObjectivesEndpoints : CptControl
    {
        public List<Endpoint> Endpoints { get; set; }
        public int Index { get; set; }
        public string Heading { get; internal set; }

        public ObjectivesEndpoints()
            : base()
        {
            Endpoints = new List<Endpoint>();
        }
        public override string ToString()
        {
            return string.Format("{0}: {1} /{2} /{3} /Endpoints: {4}", Index, Title, Id, Text, Endpoints.Count);
        }
    }
}
