/*
 * Runs the full program against answers.json: a new user confirms role creation, which sends
 * CreateNewRole and EnterGame, and 新人 appears in client output.
 */
using Xunit;

public class StartTests
{
    [Fact]
    public void NewUserLogsInCreatesRoleAndEntersGame()
    {
        var (client, server) = Play.Run("answers.json", Play.Enter + "click createRole/ConfirmBtn\nwait 3\nshow .");
        Assert.Contains("[logic] CreateNewRole", server);
        Assert.Contains("[logic] EnterGame", server);
        Assert.Contains("新人", client);
    }
}
