all: bin/FT.dll App_Data/Profile.db

bin/FT.dll: src/*.cs
	mkdir -p bin
	mcs -target:library -out:$@ -r:System.Web -r:System.Data -r:System.Configuration -r:Mono.Data.Sqlite $^

App_Data/Profile.db: App_Data/schema.sql
	rm -f $@
	sqlite3 $@ < $<

test: all
	bash tests/run.sh

run: all
	bash serve.sh 8080 9000
