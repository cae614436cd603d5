Interop.dll: src/Interop.cs
	mcs -t:library -r:System.Windows.Forms -out:$@ $<
test: Interop.dll
	mcs -r:$< -out:Tests.exe tests/Tests.cs
	mono Tests.exe
