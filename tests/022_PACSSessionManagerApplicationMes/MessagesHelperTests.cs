/*
 * Checks that application messages round-trip as JSON tagged with a type name. Deserialize returns
 * a message only when the tag matches the requested type, and null otherwise.
 */
using PACS.SessionManager.ApplicationMessages;
using Xunit;

namespace Tests.PACSSessionManagerApplicationMes
{
    public class MessagesHelperTests
    {
        [Fact]
        public void Deserialize_ReadsItsOwnTypeAndRefusesAnother()
        {
            string json = MessagesHelper.Serialize(new IsModalWinOpenMessage(new IsModalWinOpenData { bResult = true }));
            Assert.Equal("IsModalWinOpen", MessagesHelper.GetMessageType(json));
            Assert.True(MessagesHelper.Deserialize<IsModalWinOpenMessage>(json).Data.bResult);
            // The JSON is tagged IsModalWinOpen, so asking for the response type gives null
            // instead of a wrongly filled message.
            Assert.Null(MessagesHelper.Deserialize<IsModalWinOpenResponseMessage>(json));
        }

        [Fact]
        public void PreLoadDialogSettings_TravelsAsAMessage()
        {
            string json = MessagesHelper.Serialize(new PreLoadDialogSettingsMessage(new PreLoadDialogSettings(DialogType.EMPI)));
            Assert.Equal("PreLoadDialogSettings", MessagesHelper.GetMessageType(json));
            // Handwritten JSON with enum names as strings and a single data object. The test
            // expects that object to read back as the first element of Data.
            var got = MessagesHelper.Deserialize<PreLoadDialogSettingsMessage>(
                "{\"type\":\"PreLoadDialogSettings\",\"data\":{\"dialogType\":\"EMPI\",\"dialogMode\":\"Silent\"}}");
            Assert.Equal(DialogMode.Silent, got.Data[0].dialogMode);
            Assert.Equal(DialogType.EMPI, MessagesHelper.Deserialize<PreLoadDialogSettingsMessage>(json).Data[0].dialogType);
        }
    }
}
