# make test : build everything and run the tests (under Xvfb on a machine without a display)
# make run  : start the monitor with the stand-ins from stubs/ (see README.md)
OUT = eCatIoMmi/src/eCatIoMmi/bin/Debug/net48
export MONO_IOMAP = all
export LANG ?= C.UTF-8   # Mono's Encoding.Default, the monitor's ANSI code page, is UTF-8 only in a UTF-8 locale

build:
	$(MAKE) -C stubs
	dotnet build eCatIoMmi/src/eCatIoMmi

test: build
	dotnet test tests

run: build
	cd $(OUT) && mono eCatIoMmi.exe

.PHONY: build test run
