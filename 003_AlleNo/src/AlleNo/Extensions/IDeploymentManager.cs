/*
 * Contract that holds a mutable list of deployments and deploys them, optionally forced.
 */
using System;
using System.Collections.Generic;

namespace AlleNo.Extensions
{
    internal interface IDeploymentManager
    {
        List<IDeployment> Deployments
        {
            get;
        }

        void Deploy(Boolean force);
    }
}
