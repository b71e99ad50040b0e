/*
 * Checks that a parsed parameter still rebuilds its own statement after another line is parsed,
 * and that a placeholder whose first entry lacks an equals sign parses to null.
 */
using Xunit;

namespace DBManager.Tests
{
    public class DbParameterTests
    {
        [Fact]
        public void Each_parameter_rebuilds_its_own_line_and_an_unreadable_placeholder_gives_null()
        {
            DbParameter first = DbParameter.Parse("UPDATE Config SET Valor = '<@ParametroMicroIO@>Name=A</@ParametroMicroIO@>' WHERE Chave = 'A'");
            // Its result is not kept; the assert below shows that this later parse leaves the line
            // rebuilt by first untouched.
            DbParameter.Parse("UPDATE Config SET Valor = '<@ParametroMicroIO@>Name=B</@ParametroMicroIO@>' WHERE Chave = 'B'");
            first.Value = "1";
            Assert.Equal("UPDATE Config SET Valor = '1' WHERE Chave = 'A'", first.GetLineWithValue());

            // "Name" has no "=" before its ";".
            Assert.Null(DbParameter.Parse("UPDATE Config SET Valor = '<@ParametroMicroIO@>Name;Question=Qual?</@ParametroMicroIO@>'"));
        }
    }
}
