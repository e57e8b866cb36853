#!/usr/bin/env bash
# プログラムをスタンドイン・サーバー (stubs/StandIn) に向けて起動する。
# standin.config をプログラムの横に置くと、各サービスの接続先が 127.0.0.1 のスタンドインになる。
set -e
cd "$(dirname "$0")/.."
dotnet build -v q --nologo
cp stubs/standin.config src/bin/Debug/net48/
mono stubs/StandIn/bin/Debug/net48/StandIn.exe &
server=$!
trap 'kill $server' EXIT
cd src/bin/Debug/net48
MONO_IOMAP=all mono AffiliSearch.exe
