namespace SrpEngine
{
    /// <summary>
    /// A render effect registered in Features for one pass event; its flags tell the pipeline what
    /// it needs.
    /// </summary>
    public interface IFeature
    {
        void Execute(PassEvent passEvent, PipelineContext pipelineContext);

        AttributeFlag GetAttributeFlag(PipelineContext pipelineContext);
    }

    /// <summary>
    /// Called at each pipeline process step.
    /// </summary>
    public interface IExecute
    {
        void Execute(ProcessStep processStep, PipelineContext pipelineContext);
    }

    /// <summary>
    /// Extra condition deciding whether a registered feature runs for this camera.
    /// </summary>
    public interface IFeatureTrigger
    {
        bool OnCheckTrigger(PipelineContext pipelineContext);
    }

    /// <summary>
    /// Replaces the pipeline's skybox draw; returns false when it drew nothing.
    /// </summary>
    public interface ISkybox
    {
        bool Draw(PipelineContext pipelineContext);
    }
}
