#!/usr/bin/env python3
"""Writes a .resx whose every named image is the one blank placeholder Resources/blank.png
(a name ending in "Icon", such as $this.Icon, gets the blank icon Resources/blank.ico).

Usage: placeholder-resx.py OUT.resx NAME [NAME ...]
The art the program shipped with is not in the tree: each name the code reads gets the blank image.
"""
import os, sys

out, names = sys.argv[1], sys.argv[2:]
root = os.path.dirname(os.path.dirname(os.path.abspath(__file__)))
rel = lambda f: os.path.relpath(os.path.join(root, "Resources", f), os.path.dirname(os.path.abspath(out))).replace("/", "\\")
head = """<?xml version="1.0" encoding="utf-8"?>
<root>
  <resheader name="resmimetype"><value>text/microsoft-resx</value></resheader>
  <resheader name="version"><value>2.0</value></resheader>
  <resheader name="reader"><value>System.Resources.ResXResourceReader, System.Windows.Forms, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089</value></resheader>
  <resheader name="writer"><value>System.Resources.ResXResourceWriter, System.Windows.Forms, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089</value></resheader>
  <assembly alias="System.Windows.Forms" name="System.Windows.Forms, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" />
"""
item = """  <data name="%s" type="System.Resources.ResXFileRef, System.Windows.Forms">
    <value>%s;System.Drawing.%s, System.Drawing, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a</value>
  </data>
"""
os.makedirs(os.path.dirname(os.path.abspath(out)), exist_ok=True)
with open(out, "w", encoding="utf-8") as f:
    f.write(head + "".join(item % ((n, rel("blank.ico"), "Icon") if n.endswith("Icon") else (n, rel("blank.png"), "Bitmap")) for n in sorted(set(names))) + "</root>\n")
