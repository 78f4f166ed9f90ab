-- Schema of the presets database (presets.db). The program makes the database from this file the
-- first time it is missing; every part of a preset carries the preset's ID.
CREATE TABLE Presets (ID INTEGER PRIMARY KEY, Name TEXT, Description TEXT, ImageWidth INTEGER, ImageHeight INTEGER, FunctionsQty INTEGER, RandomSeed INTEGER, Quality DOUBLE, OverSampling INTEGER, CenterX DOUBLE, CenterY DOUBLE, ZoomLevel DOUBLE, MaxColor INTEGER, PalSmooth INTEGER, PalNodesQty INTEGER, PalRotation INTEGER, Vibrancy DOUBLE, Gamma DOUBLE, Brightness INTEGER, MotionBlur INTEGER);
CREATE TABLE Palette (ID INTEGER, ColorIndex INTEGER, R INTEGER, G INTEGER, B INTEGER, PRIMARY KEY (ID, ColorIndex));
CREATE TABLE Colors (ID INTEGER, FunctionNumber INTEGER, Color DOUBLE, PRIMARY KEY (ID, FunctionNumber));
CREATE TABLE Variations (ID INTEGER, FunctionNumber INTEGER, Variation INTEGER, PRIMARY KEY (ID, FunctionNumber));
CREATE TABLE Weights (ID INTEGER, FunctionNumber INTEGER, Weight DOUBLE, PRIMARY KEY (ID, FunctionNumber));
CREATE TABLE Coefficients (ID INTEGER, FunctionNumber INTEGER, A DOUBLE, B DOUBLE, C DOUBLE, D DOUBLE, E DOUBLE, F DOUBLE, PRIMARY KEY (ID, FunctionNumber));
