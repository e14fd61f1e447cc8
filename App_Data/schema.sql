CREATE TABLE UserTemplate (UserCode TEXT NOT NULL, TemplateName TEXT NOT NULL, IsDefault TEXT NOT NULL DEFAULT '0', PRIMARY KEY (UserCode, TemplateName));
