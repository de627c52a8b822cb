/*
 * Event delegate types used by these contracts. All return void, and every one except
 * AccuracyTrainerCalledHandler takes a sender plus its own event-args object. IDocument and
 * IAudioWizard declare events of several of these types.
 */
namespace REPINFRA
{
    public delegate void FieldCreatedHandler(object sender, FieldCreatedArgs e);
    public delegate void ErrorEventHandler(object sender, RecorderErrorEventArgs args);
    public delegate void ClosedHandler(object sender, ReadyEventArgs e);
    public delegate void ContainerChangedEventHandler(object sender, TemplateContainerChangedArgs e);
    public delegate void AudioEventHandler(object sender, UnprocessedAudioLengthEventArgs args);
    public delegate void AudioWizardEventHandler(object sender, AudioWizardEventArgs args);
    public delegate void ContextMenuEventHandler(object o, ContextMenuEventArgs e);
    public delegate void ExportEventHandler(object sender, ExportEventArgs args);
    public delegate void HyperlinkEventHandler(object o, HyperlinkEventArgs e);
    public delegate void AccuracyTrainerCalledHandler();
    public delegate void AddReportingCrnHandler(object sender, AddReprotingCrnEventArgs e);
}
