// Stand-in for Azure Cosmos DB: reads and runs the subset of its SQL the project sends to the
// in-memory container: SELECT [DISTINCT] [VALUE] * | paths FROM alias [IN path] [WHERE ...] with
// AND, OR, parentheses, path = @parameter, ARRAY_CONTAINS(array, value) and EXISTS(subquery).
using System.Text;
using Newtonsoft.Json.Linq;

namespace Stubs.Cosmos;

public class CosmosSqlQuery
{
    private readonly bool _distinct;
    private readonly bool _value;
    private readonly List<string[]> _select = new();
    private string _alias;
    private string[] _inPath;
    private Func<Env, bool> _where;

    private CosmosSqlQuery(bool distinct, bool value)
    {
        _distinct = distinct;
        _value = value;
    }

    public static CosmosSqlQuery Parse(string text)
    {
        var parser = new Parser(Tokenize(text));
        var query = parser.Query();
        parser.ExpectEnd();
        return query;
    }

    public IEnumerable<JToken> Run(IEnumerable<JObject> documents, IReadOnlyDictionary<string, JToken> parameters) =>
        Run(documents, new Env(parameters, new Dictionary<string, JToken>()));

    private IEnumerable<JToken> Run(IEnumerable<JToken> source, Env outer)
    {
        var results = new List<JToken>();
        var seen = new HashSet<string>();
        foreach (var item in source)
        {
            var env = outer.With(_alias, item);
            if (_where != null && !_where(env))
            {
                continue;
            }

            var result = Project(env, item);
            if (!_distinct || seen.Add(result.ToString(Newtonsoft.Json.Formatting.None)))
            {
                results.Add(result);
            }
        }

        return results;
    }

    private JToken Project(Env env, JToken item)
    {
        if (_select.Count == 0)
        {
            return item.DeepClone();
        }

        if (_value)
        {
            return env.Resolve(_select[0])?.DeepClone() ?? JValue.CreateNull();
        }

        var projected = new JObject();
        foreach (var path in _select)
        {
            var value = env.Resolve(path);
            if (value != null)
            {
                projected[path[^1]] = value.DeepClone();
            }
        }

        return projected;
    }

    private sealed class Env
    {
        private readonly IReadOnlyDictionary<string, JToken> _parameters;
        private readonly Dictionary<string, JToken> _aliases;

        public Env(IReadOnlyDictionary<string, JToken> parameters, Dictionary<string, JToken> aliases)
        {
            _parameters = parameters;
            _aliases = aliases;
        }

        public Env With(string alias, JToken value) =>
            new(_parameters, new Dictionary<string, JToken>(_aliases) { [alias] = value });

        public JToken Parameter(string name) =>
            _parameters.TryGetValue(name, out var value) ? value : throw new InvalidOperationException($"Parameter {name} not given");

        public JToken Resolve(string[] path)
        {
            if (!_aliases.TryGetValue(path[0], out var token))
            {
                throw new InvalidOperationException($"Unknown alias {path[0]}");
            }

            foreach (var name in path.Skip(1))
            {
                token = token is JObject obj ? obj[name] : null;
            }

            return token == null || token.Type == JTokenType.Undefined ? null : token;
        }
    }

    private static List<string> Tokenize(string text)
    {
        var tokens = new List<string>();
        for (var i = 0; i < text.Length;)
        {
            var c = text[i];
            if (char.IsWhiteSpace(c))
            {
                i++;
            }
            else if (char.IsLetterOrDigit(c) || c == '_' || c == '@')
            {
                var start = i;
                while (i < text.Length && (char.IsLetterOrDigit(text[i]) || text[i] == '_' || text[i] == '@'))
                {
                    i++;
                }

                tokens.Add(text.Substring(start, i - start));
            }
            else
            {
                tokens.Add(c.ToString());
                i++;
            }
        }

        return tokens;
    }

    private sealed class Parser
    {
        private readonly List<string> _tokens;
        private int _position;

        public Parser(List<string> tokens)
        {
            _tokens = tokens;
        }

        private string Peek => _position < _tokens.Count ? _tokens[_position] : null;

        private bool Accept(string token)
        {
            if (string.Equals(Peek, token, StringComparison.OrdinalIgnoreCase))
            {
                _position++;
                return true;
            }

            return false;
        }

        private void Expect(string token)
        {
            if (!Accept(token))
            {
                throw new NotSupportedException($"Expected {token} but found {Peek ?? "end of query"}");
            }
        }

        public void ExpectEnd()
        {
            if (Peek != null)
            {
                throw new NotSupportedException($"Unexpected {Peek}");
            }
        }

        public CosmosSqlQuery Query()
        {
            Expect("SELECT");
            var query = new CosmosSqlQuery(Accept("DISTINCT"), Accept("VALUE"));
            if (!Accept("*"))
            {
                do
                {
                    query._select.Add(Path());
                } while (Accept(","));
            }

            Expect("FROM");
            query._alias = _tokens[_position++];
            if (Accept("IN"))
            {
                query._inPath = Path();
            }

            if (Accept("WHERE"))
            {
                query._where = Or();
            }

            return query;
        }

        private string[] Path()
        {
            var parts = new List<string> { _tokens[_position++] };
            while (Accept("."))
            {
                parts.Add(_tokens[_position++]);
            }

            return parts.ToArray();
        }

        private Func<Env, bool> Or()
        {
            var left = And();
            while (Accept("OR"))
            {
                var l = left;
                var r = And();
                left = env => l(env) || r(env);
            }

            return left;
        }

        private Func<Env, bool> And()
        {
            var left = Unary();
            while (Accept("AND"))
            {
                var l = left;
                var r = Unary();
                left = env => l(env) && r(env);
            }

            return left;
        }

        private Func<Env, bool> Unary()
        {
            if (Accept("("))
            {
                var inner = Or();
                Expect(")");
                return inner;
            }

            if (Accept("EXISTS"))
            {
                Expect("(");
                var sub = Query();
                Expect(")");
                return env =>
                {
                    var source = sub._inPath == null ? Enumerable.Empty<JToken>() : env.Resolve(sub._inPath) as JArray ?? new JArray();
                    return sub.Run(source, env).Any();
                };
            }

            if (Accept("ARRAY_CONTAINS"))
            {
                Expect("(");
                var array = Operand();
                Expect(",");
                var value = Operand();
                Expect(")");
                return env => array(env) is JArray items && value(env) is JToken v && items.Any(i => JToken.DeepEquals(i, v));
            }

            var left = Operand();
            Expect("=");
            var right = Operand();
            return env => JToken.DeepEquals(left(env), right(env));
        }

        private Func<Env, JToken> Operand()
        {
            var token = Peek;
            if (token.StartsWith("@"))
            {
                _position++;
                return env => env.Parameter(token);
            }

            var path = Path();
            return env => env.Resolve(path);
        }
    }
}
