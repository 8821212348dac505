/*
 * Tests the data model through round trips. Configuration and output documents are read with
 * Newtonsoft.Json, some values are checked, and the objects are serialized again and compared as
 * JSON trees. Missing properties are shown to come back as null or zero. Workspace must pass
 * through BinaryFormatter while Node is refused, and every enum must keep its member names with
 * values counting up from 0.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace MeldaDor.Tests
{
	public class ModelTests
	{
		[Fact]
		public void ConfigurationReadsAndWritesUnderItsLowerCaseNames()
		{
			// The null 'field' and 'cond' entries stay in the document, so the round trip also
			// shows that null members are written back and not dropped.
			string document = @"{
				'version': '1.0',
				'script': ['a.lua', 'b.lua'],
				'action': {
					'CDR': [
						{ 'match': 'call', 'field': [ { 'name': 'caller', 'func': 'insert', 'cond': ['eq', 'exist'] } ] },
						{ 'match': 'sms', 'field': null }
					],
					'CNT': [ { 'period': 60, 'match': 'call', 'groupby': ['caller', 'cell'], 'field': [ { 'name': 'count', 'func': 'increase', 'cond': null } ] } ],
					'SIG': [ { 'start': 'setup', 'stop': 'release', 'field': [ { 'name': 'state', 'func': 'state', 'cond': ['state'] } ] } ]
				}
			}";
			ConfigJson config = JsonConvert.DeserializeObject<ConfigJson>(document);
			Assert.Equal(2, config.action.CDR.Count);
			Assert.Equal(60, config.action.CNT[0].period);
			Assert.Equal("release", config.action.SIG[0].stop);
			// DeepEquals ignores property order but not names or values, so it passes only if
			// every member is written under the name it was read from.
			Assert.True(JToken.DeepEquals(JObject.Parse(document), JObject.Parse(JsonConvert.SerializeObject(config))));

			ConfigJson bare = JsonConvert.DeserializeObject<ConfigJson>("{ 'version': '2' }");
			Assert.Null(bare.script);
			Assert.Null(bare.action);
			Action partial = JsonConvert.DeserializeObject<Action>("{ 'CNT': [ { 'match': 'call' } ] }");
			Assert.Null(partial.CDR);
			Assert.Null(partial.SIG);
			// A missing integer stays at its default of 0, and missing lists stay null.
			Assert.Equal(0, partial.CNT[0].period);
			Assert.Null(partial.CNT[0].groupby);
		}

		[Fact]
		public void OutputDefinitionReadsAndWritesWithSizeZeroWhereAbsent()
		{
			string document = @"{
				'version': '1.0',
				'tables': [ {
					'table': 'calls', 'id': 3, 'output': ['file', 'database'],
					'fields': [ { 'name': 'caller', 'from': 'CDR', 'type': 'String', 'size': 32 }, { 'name': 'count', 'from': 'CNT', 'type': 'Int', 'size': 0 } ]
				} ]
			}";
			Output output = JsonConvert.DeserializeObject<Output>(document);
			Assert.Equal(3, output.tables[0].id);
			// Because the source document contains 'size': 0, the comparison shows that a zero
			// size is written out and not skipped.
			Assert.True(JToken.DeepEquals(JObject.Parse(document), JObject.Parse(JsonConvert.SerializeObject(output))));

			OutField unsized = JsonConvert.DeserializeObject<OutField>("{ 'name': 'x', 'from': 'SIG', 'type': 'Float' }");
			Assert.Equal(0, unsized.size);
		}

#pragma warning disable SYSLIB0011
		[Fact]
		public void OnlyWorkspaceGoesThroughBinaryFormatterAndChildTableUsesTableId1()
		{
			// Only types that BinaryFormatter accepts survive here, and the expected
			// SerializationException shows that Node is refused.
			BinaryFormatter formatter = new BinaryFormatter();
			using (MemoryStream stream = new MemoryStream())
			{
				formatter.Serialize(stream, new Workspace { id = 5, WorkspaceName = "north" });
				// Serialize leaves the stream at its end, so it has to be rewound before reading
				// back.
				stream.Position = 0;
				Workspace copy = (Workspace)formatter.Deserialize(stream);
				Assert.Equal(5, copy.id);
				Assert.Equal("north", copy.WorkspaceName);
				Assert.Throws<SerializationException>(() => formatter.Serialize(stream, new Node { pid = "1", mid = "2" }));
			}

			Assert.Equal("7", (string)JObject.FromObject(new ChildTable { TableId1 = "7" })["TableId1"]);
			Assert.Equal("9", JsonConvert.DeserializeObject<ChildTable>("{ 'TableId1': '9' }").TableId1);
		}
#pragma warning restore SYSLIB0011

		[Fact]
		public void ConfigurationWordsParseToMembersInDeclaredOrder()
		{
			AssertDeclared(typeof(Cond), "eq", "ne", "mask", "nmask", "exist", "state");
			AssertDeclared(typeof(Expr), "VALUE", "ADD", "SUB", "MUL", "DIV");
			AssertDeclared(typeof(FieldType), "Int", "String", "Float");
			AssertDeclared(typeof(Func), "insert", "update", "select", "increase", "state", "setvalue");
			AssertDeclared(typeof(OutputMode), "file", "timedfile", "database", "activebus");
			AssertDeclared(typeof(TypeMode), "CDR", "CNT", "SIG");
		}

		/// <summary>
		/// GetNames lists names in value order, and parsing each word back to its index fixes the
		/// values too; for Expr, ADD must parse to 1.
		/// </summary>
		private static void AssertDeclared(Type type, params string[] words)
		{
			Assert.Equal(words, Enum.GetNames(type));
			for (int i = 0; i < words.Length; i++)
			{
				Assert.Equal(i, (int)Enum.Parse(type, words[i]));
			}
		}
	}
}
