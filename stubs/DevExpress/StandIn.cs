namespace DevExpress { internal static class StandIn { } }
