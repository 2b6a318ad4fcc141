#!/usr/bin/env python3
"""Compiles the Android till's manifest and resources with Debian's aapt against the framework's
resources, then checks that every Resource.Layout/Id/String/Menu/Color name 004's code uses is in
the R that aapt made, and that every zenbenia.* element in a layout names a Java class the Android build
makes for 004: a class's [Register] name or, for a class with none, its lowercased namespace and class
name. Exits 1 if aapt fails or a name is missing."""
import glob, os, re, shutil, subprocess, sys, tempfile

ROOT = os.path.dirname(os.path.dirname(os.path.abspath(__file__)))
APP = os.path.join(ROOT, "004_ZenbeNiaDroid")
LIBS = os.path.join(ROOT, "stubs", "AndroidLibraryResources")
KINDS = {"Layout": "layout", "Id": "id", "String": "string", "Menu": "menu", "Color": "color"}
FILE_KINDS = {"layout", "menu"}  # named by file: the Android build lowercases these names


def framework():
    return next(iter(glob.glob("/usr/share/android-framework-res/*.apk") + glob.glob("/usr/share/android-framework-res/*.jar")), None)


if not (shutil.which("aapt") and framework()):
    sudo = [] if os.geteuid() == 0 else ["sudo"]
    install = sudo + ["apt-get", "install", "-y", "--no-install-recommends", "aapt", "android-framework-res"]
    if subprocess.run(install).returncode:
        subprocess.run(sudo + ["apt-get", "update"], check=True)
        subprocess.run(install, check=True)

work = tempfile.mkdtemp()
try:
    # Xamarin lets resource files keep the case the code names them by; aapt wants them lowercase.
    res = os.path.join(work, "res")
    for d in os.listdir(os.path.join(APP, "Resources")):
        os.makedirs(os.path.join(res, d))
        for f in os.listdir(os.path.join(APP, "Resources", d)):
            shutil.copy(os.path.join(APP, "Resources", d, f), os.path.join(res, d, f.lower()))
    subprocess.run(["aapt", "package", "-f", "--auto-add-overlay", "-M", os.path.join(APP, "Properties", "AndroidManifest.xml"),
                    "-S", res, "-S", LIBS, "-I", framework(), "-J", work], check=True)
    rjava = open(glob.glob(os.path.join(work, "**", "R.java"), recursive=True)[0]).read()
finally:
    shutil.rmtree(work)

have = {}
for kind, body in re.findall(r"public static final class (\w+) \{(.*?)\n    \}", rjava, re.S):
    have[kind] = set(re.findall(r"public static final int (\w+)=", body))

token = re.compile(r'@"(?:""|[^"])*"|"(?:\\.|[^"\\\n])*"|//[^\n]*|/\*.*?\*/', re.S)
use = re.compile(r"(?<![\w.])(?:global::)?(?:ZenbeNia\.Droid\.)?Resource\.(" + "|".join(KINDS) + r")\.(\w+)")
decl = re.compile(r"((?:\[[^\]]*\]\s*)*)(?:(?:public|internal|sealed|abstract|partial|static)\s+)*class\s+(\w+)")
register = re.compile(r"\b(?:Android\.Runtime\.)?Register\s*\(\s*\"([^\"]+)\"\s*\)")
missing, used, java = set(), set(), set()
for path in glob.glob(os.path.join(APP, "src", "**", "*.cs"), recursive=True):
    if re.match(r"resources?\..*designer\.cs$", os.path.basename(path), re.I):
        continue
    code = token.sub(lambda m: "" if m.group(0).startswith("/") else m.group(0), open(path, encoding="utf-8-sig").read())
    for kind, name in use.findall(code):
        k = KINDS[kind]
        used.add((k, name))
        if (name.lower() if k in FILE_KINDS else name) not in have.get(k, ()):
            missing.add(f"Resource.{kind}.{name} ({os.path.relpath(path, ROOT)})")
    namespace = re.search(r"\bnamespace\s+([\w.]+)", code)
    for attributes, name in decl.findall(code):
        registered = register.search(attributes)
        java.add(registered.group(1) if registered else f"{namespace.group(1).lower() if namespace else ''}.{name}".lstrip("."))

for path in glob.glob(os.path.join(APP, "Resources", "layout*", "*.xml")):
    for name in re.findall(r"<(zenbenia\.[\w.]+)", open(path, encoding="utf-8-sig").read()):
        if name not in java:
            missing.add(f"<{name}> names no class of 004 ({os.path.relpath(path, ROOT)})")

for k in KINDS.values():
    print(f"{k:7} {sum(1 for u in used if u[0] == k):4} used by the code, {len(have.get(k, ())):4} in R")
for m in sorted(missing):
    print("missing:", m)
sys.exit(1 if missing else 0)
