// Stand-in for Azure Cosmos DB: starts the npm package @vercel/cosmosdb-server over plain HTTP on
// 127.0.0.1 (port: the first argument, 8081 if none). The package ignores the partition key of a
// query and of a feed read (header x-ms-documentdb-partitionkey) and refuses a query whose text
// does not name the key; here such a request runs over only that partition's documents, as one
// allowed to cross partitions. The package does not answer the SDK's query plan request, which
// the SDK sends for a SELECT DISTINCT query; here the plan has the SDK send the query without
// DISTINCT (which the package's query language lacks) and make its rows distinct itself.
const { AsyncLocalStorage } = require("async_hooks");
const { createHttpServer } = require("@vercel/cosmosdb-server");
const Items = require("@vercel/cosmosdb-server/lib/account/items").default;
const getValue = require("@vercel/cosmosdb-server/lib/utils/get-value").default;

const requestPartitionKey = new AsyncLocalStorage();
for (const name of ["query", "read"]) {
  const serve = Items.prototype[name];
  Items.prototype[name] = function (...args) {
    const key = requestPartitionKey.getStore();
    if (key === undefined) return serve.apply(this, args);
    const path = this._getPartitionKeyPath();
    const inPartition = [...this._data].filter(([, item]) => getValue(path, item.read()) === key);
    return serve.apply(Object.create(this, { _data: { value: new Map(inPartition) } }), args);
  };
}

const server = createHttpServer();
const [handle] = server.listeners("request");
server.removeAllListeners("request").on("request", (req, res) => {
  if (req.headers["x-ms-cosmos-is-query-plan-request"]) {
    let body = "";
    req.on("data", chunk => (body += chunk)).on("end", () => {
      const { query } = JSON.parse(body);
      const queryInfo = { distinctType: /^\s*SELECT\s+DISTINCT\s/i.test(query) ? "Unordered" : "None", rewrittenQuery: query.replace(/^(\s*SELECT\s+)DISTINCT\s/i, "$1") };
      res.setHeader("content-type", "application/json");
      res.end(JSON.stringify({ partitionedQueryExecutionInfoVersion: 2, queryInfo, queryRanges: [{ min: "", max: "FF", isMinInclusive: true, isMaxInclusive: false }] }));
    });
    return;
  }
  const header = req.headers["x-ms-documentdb-partitionkey"];
  if (header) req.headers["x-ms-documentdb-query-enablecrosspartition"] = "true";
  requestPartitionKey.run(header ? JSON.parse(header)[0] : undefined, () => handle(req, res));
});
const port = parseInt(process.argv[2] || "8081", 10);
server.listen(port, "127.0.0.1", () => console.log(`Cosmos DB server at http://127.0.0.1:${port}/`));
