using CaltaFen.ROL.UI.Core.Registory;

// The trace page's model, as the UI engine (Engine.axd) finds it by its type name.
[assembly: ModelEntity(typeof(CaltaFen.ROL.Query.ShowDetail.CS.TrackData.TrackDataModel))]

// The summary detail dialog's model (GatherDetailConst.ModelType).
[assembly: ModelEntity(typeof(CaltaFen.ROL.Query.ShowDetail.CS.ModelTGatherDetail))]
